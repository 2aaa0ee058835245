/*
 * Names every player skill by a numeric id and lists which skills each character has, alongside
 * key sets for skill attributes, levels and upgrade conditions. The lowercase constants alias enum
 * members, so Skills.copy and Skills.uuids.Copy are the same value. The character table gives
 * Nerd, Cheerleader and Jock four skills each and Janitor five. DistributionLink, Global and None
 * appear in no character list.
 */
using System.Collections.Generic;

namespace Config
{
    public class Skills
    {
        /// <summary>
        /// The literal 0 converts implicitly to the enum, so this equals uuids.Global.
        /// </summary>
        public const uuids global = 0;

        // default skills
        public const uuids blowtube  = uuids.Blowtube;
        public const uuids copy = uuids.Copy;
        public const uuids charm = uuids.Charm;
        public const uuids distributionLink = uuids.DistributionLink;
        public const uuids fireAlarm = uuids.FireAlarm;
        public const uuids communicator = uuids.Communicator;
        public const uuids timeBandit = uuids.TimeBandit;
        public const uuids signal = uuids.Signal;


        // unlockable skills
        public const uuids threaten  = uuids.Threaten;
        public const uuids sneeze  = uuids.Sneeze;
        public const uuids groupCharm  = uuids.GroupCharm;
        public const uuids bribing  = uuids.Bribing;
        public const uuids discovery  = uuids.Discovery;
        public const uuids fireCracker = uuids.FireCracker;
        public const uuids flyFlap = uuids.FlyFlap;
        public const uuids pathfinder = uuids.Pathfinder;
        public const uuids bees = uuids.Bees;
        public const uuids drones = uuids.Drones;

        /// <summary>
        /// None is 19, one past the highest real skill, so it can mark an empty choice without
        /// colliding with any skill id.
        /// </summary>
        public const uuids none = uuids.None;
		
		// Character-Skill Combinations
		public static readonly Dictionary<Character.uuids, List<uuids>> 
			character = new Dictionary<Character.uuids,List<Skills.uuids>>
		{
			// Nerd
			{
				Character.uuids.Nerd, 
				new List<Skills.uuids>(){
					uuids.Copy, uuids.Communicator, uuids.FlyFlap, uuids.Drones
				}
			},
			// Cheerleader
			{
				Character.uuids.Cheerleader,  
				new List<Skills.uuids>(){
					uuids.Charm, uuids.Threaten, uuids.GroupCharm, uuids.Bribing
				}
			},
			// Jock
			{
				Character.uuids.Jock,
				new List<Skills.uuids>(){
					uuids.Blowtube, uuids.Signal, uuids.Sneeze, uuids.FireCracker
				}
			},
			// Janitor
			{
				Character.uuids.Janitor,  
				new List<Skills.uuids>(){
					uuids.FireAlarm, uuids.TimeBandit, uuids.Discovery, uuids.Pathfinder, uuids.Bees
				}
			}
		};
			
        /// <summary>
        /// Explicit values 0 to 7 keep each attribute's number stable even if the members are
        /// reordered.
        /// </summary>
        public enum attributes
        {
            Cooldown = 0,
            FieldRange = 1,
            Amount = 2,
            Interval = 3,
            Duration = 4,
            Delay = 5,
            Speed = 6,
            TriggerChance = 7
        }

        /// <summary>
        /// Skill levels, the keys of the per-level tables in Config.Skill.
        /// </summary>
        public class levels
        {
            /// <summary>
            /// These are plain int constants rather than an enum, so they compare directly with
            /// integers; they run 1 to 4 with no level zero.
            /// </summary>
            public const int First = 1;
            public const int Second = 2;
            public const int Third = 3;
            public const int Fourth = 4;
        }

        public enum upgradeConditions
        {
            CharacterLevel = 0,
            Chapter = 1,
            ResearchLaboratoryLevel = 2,
        }

        /// <summary>
        /// Global is 0, default skills take 1 to 8, unlockable skills take 9 to 18 and None is 19,
        /// matching the constant groups above.
        /// </summary>
        public enum uuids
        {
            Global = 0,
            // default skills
            Blowtube = 1,
            Copy = 2,
            Charm = 3,
            DistributionLink = 4,
            FireAlarm = 5,
            Communicator = 6,
            TimeBandit = 7,
            Signal = 8,
            // unlockable skills
            Threaten = 9,
            Sneeze = 10,
            GroupCharm = 11,
            Bribing = 12,
            Discovery = 13,
            FireCracker = 14,
            FlyFlap = 15,
            Pathfinder = 16,
            Bees = 17,
            Drones = 18, 
            // none 
            None = 19
        }
    }
}
