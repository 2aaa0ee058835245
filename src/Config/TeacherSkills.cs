/*
 * Names the teachers' skills by numeric id and assigns them to teacher types. The lowercase
 * constants alias enum members for shorter access. teacherSkillList is the lookup from a teacher
 * type to the skills it can use. Every id from 0 to 15 appears in exactly one type's list.
 */
using System.Collections.Generic;

namespace Config
{
    public class TeacherSkills
    {
        // default skills
        public const uuids lullaby = uuids.Lullaby;
        public const uuids hearingDevice = uuids.HearingDevice;
        public const uuids compensate = uuids.Compensate;

        // unlockable skills
        public const uuids restrictor = uuids.Restrictor;
        
        /// <summary>
        /// PetBuff and Converter are grouped here with the unlockable skills and sit in the
        /// Watchdog list in the table below.
        /// </summary>
        public const uuids petBuff = uuids.PetBuff;
        public const uuids converter = uuids.Converter;
        
        public const uuids angerManagement = uuids.AngerManagement;
        public const uuids stayOnTarget = uuids.StayOnTarget;
        public const uuids immunity = uuids.Immunity;
        
        /// <summary>
        /// FalseFriend belongs to the Headmaster, together with angerManagement, stayOnTarget and
        /// immunity.
        /// </summary>
        public const uuids falseFriend = uuids.FalseFriend;
        
        // new
        public const uuids punisher = uuids.Punisher;
        public const uuids lovely = uuids.Lovely;
        public const uuids inThought = uuids.InThought;
        public const uuids speacialGlasses = uuids.SpecialGlasses;
        
        public const uuids demotivationalSpeech = uuids.DemotivationalSpeech;
        public const uuids intimidator = uuids.Intimidator;

        public const uuids none = uuids.None;
        
        

        /// <summary>
        /// Each list begins with None, so position 0 means no skill and real skills start at
        /// position 1; for Headmaster, position 4 gives Immunity. Janitor has only None. Unlike the
        /// other tables here this field is not readonly, so the whole dictionary can be replaced,
        /// not just edited.
        /// </summary>
        public static Dictionary<MapEditor.teacherTypes, List<uuids>> teacherSkillList = new Dictionary<MapEditor.teacherTypes, List<uuids>>()
        {
            {
                MapEditor.teacherTypes.Distracted,  
                new List<uuids>(){
                    uuids.None, uuids.Lullaby, uuids.HearingDevice, uuids.Compensate
                }
            },
            {
                MapEditor.teacherTypes.Watchdog,  
                new List<uuids>(){
                    uuids.None,uuids.Restrictor, uuids.PetBuff, uuids.Converter 
                }
            },
            {
                MapEditor.teacherTypes.Lovebottom,  
                new List<uuids>(){
                    uuids.None, uuids.Lovely, uuids.InThought, uuids.SpecialGlasses
                }
            },
            {
                MapEditor.teacherTypes.DrillInstructor,  
                new List<uuids>(){
                    uuids.None, uuids.Punisher, uuids.DemotivationalSpeech, uuids.Intimidator
                }
            },
            {
                MapEditor.teacherTypes.Headmaster,  
                new List<uuids>(){
                    uuids.None, uuids.FalseFriend, uuids.AngerManagement, uuids.StayOnTarget, uuids.Immunity
                }
            },
            {
                MapEditor.teacherTypes.Janitor,  
                new List<uuids>(){
                    uuids.None
                }
            }
        };
			
        /// <summary>
        /// The numbers follow a different order from the constants above; for instance FalseFriend
        /// is 3 while Restrictor is 4, so no order can be assumed from the groups.
        /// </summary>
        public enum uuids
        {
            // default skills
            Lullaby = 0,
            HearingDevice = 1,
            Compensate = 2,

            // unlockable skills
            FalseFriend = 3,
            Restrictor = 4,
            StayOnTarget = 5,
            AngerManagement = 6,
            Immunity = 7,

            PetBuff = 8,
            Converter = 9,
            
            // new teachers
            Punisher = 10,
            Lovely = 11,
            InThought = 12,
            SpecialGlasses = 13,
            
            DemotivationalSpeech = 14,
            Intimidator = 15,
            
            // none 
            None = 16
        }
    }
}
