/*
 * Holds static placement data for the map editor: enums name props, room objects, teacher, teacher
 * pet, neutral pupil and target kinds and party members, and shared fields give default scales and
 * two map positions. A string-keyed dictionary built from commonObjects member names gives most
 * props a footprint in fields, x counting horizontally and y vertically, so a lookup must use
 * exactly the name ToString returns. No code here runs logic, and every field is static; the
 * Vector3 fields are not readonly, so one assignment changes the value for every reader.
 */
using System.Collections.Generic;
using UnityEngine;


namespace Config
{
	public class MapEditor
	{
		/// <summary>
		/// Member names double as keys in the footprint dictionary below, so renaming a member
		/// changes its key and old string lookups stop matching. Most listed props are 1x1;
		/// FloorChalkBoard is 3x2, covering 3 × 2 = 6 fields, and LabDeskObstacle1 is 2x4, covering
		/// 8. Members take values 0 upward in declared order, so inserting one shifts the values of
		/// all members after it.
		/// </summary>
		public enum commonObjects
		{
			HiddenBlockedField,
			FloorChalkBoard,
			Globedesk,
			TeacherChair,
			TeacherDesk,
			TVboard,
			Trashcan,
			Cart,
			ComputerDesk2,
			Container1,
			Container2,
			Container3,
			Container4,
			Container5,
			ContainerAssorted1,
			Cymbals1,
			Flute1,
			Harp1,
			Tuba2,
			Bass1,
			Bongo1,
			Skeleton1,
			TeachersChair2,
			TeachersDesk2,
			Scale1,
			PaperTowels1,
			Microscope1,
			LabDesk1,
			Flasks1,
			Dripper1,
			ContainerLab1,
			BunsenBurner,
			Beaker2,
			Beaker1,
			Backpack1,
			BookStack1,
			WhiteBoard1,
			Aquariumbig1,
			Binlongempty1,
			Binlongempty2,
			Binnarrowempty1,
			Binnarrowempty2,
			Flowerpot1,
			Incubator1,
			Paperbox2,
			Plant1,
			Plant2,
			Plant3,
			Plant4,
			Plant5,
			Plant6,
			Plant7,
			Projectposter1,
			Guitar1,
			Hat1,
			Metronome1,
			ComputerDeskCombi1,
			Globe2,
			BioDeskcombi,
			Backpackbook1,
			Bookstack2,
			LabDeskObstacle1,
			LabDeskObstacle2,
			Whiteboard2,
			CartObstacle,
			IncubatorObstacle,
			SkeletonGoldtoothObstacle
		}

		/// <summary>
		/// Five room object kinds, kept apart from commonObjects and given no footprint entries in
		/// this class.
		/// </summary>
		public enum roomObjects
		{
			Physicexperiment,
			Musicinstruments,
			Timetable,
			Skeleton,
			GeometricTools
		}

		/// <summary>
		/// Janitor also appears in partyMember; the two are distinct enum types, so their members
		/// cannot be compared or assigned across without a cast.
		/// </summary>
		public enum teacherTypes
		{
			Distracted,
			Watchdog,
			Lovebottom,
			DrillInstructor,
			Headmaster,
			Janitor
		}

		/// <summary>
		/// The digit in each name is one more than its underlying value, so TeacherPet1 is 0 and
		/// TeacherPet8 is 7.
		/// </summary>
		public enum teacherPetTypes
		{
			TeacherPet1,
			TeacherPet2,
			TeacherPet3,
			TeacherPet4,
			TeacherPet5,
			TeacherPet6,
			TeacherPet7,
			TeacherPet8
		}

		/// <summary>
		/// Twenty members, Neutral1 through Neutral20, with underlying values 0 to 19.
		/// </summary>
		public enum neutralPupilTypes
		{
			Neutral1,
			Neutral2,
			Neutral3,
			Neutral4,
			Neutral5,
			Neutral6,
			Neutral7,
			Neutral8,
			Neutral9,
			Neutral10,
			Neutral11,
			Neutral12,
			Neutral13,
			Neutral14,
			Neutral15,
			Neutral16,
			Neutral17,
			Neutral18,
			Neutral19,
			Neutral20
		}

		/// <summary>
		/// Twenty members with values 0 to 19, Target1 being 0.
		/// </summary>
		public enum targetTypes
		{
			Target1,
			Target2,
			Target3,
			Target4,
			Target5,
			Target6,
			Target7,
			Target8,
			Target9,
			Target10,
			Target11,
			Target12,
			Target13,
			Target14,
			Target15,
			Target16,
			Target17,
			Target18,
			Target19,
			Target20
		}

		/// <summary>
		/// EmptyPlace is the last member, value 4, so a partyMember slot can hold it like any
		/// character.
		/// </summary>
		public enum partyMember
	    {
			Nerd,
			Jock,
			Cheerleader,
			Janitor,
			EmptyPlace
		}

		/// <summary>
		/// Both default scales halve size evenly on all three axes and are separate fields, so
		/// either can change without the other. Vector3 is a struct, so reading the field gives a
		/// copy.
		/// </summary>
		public static Vector3 defaultRoomObjectScale = new Vector3(0.5f, 0.5f, 0.5f);
		public static Vector3 defaultCharacterScale = new Vector3(0.5f, 0.5f, 0.5f);

		/// <summary>
		/// Z is 0, so the position lies in the x-y plane; since the field is not readonly, any
		/// assignment moves it for all callers.
		/// </summary>
		public static Vector3 cheatersClubMapPosition = new Vector3(-426.1f, -144.7f, 0f);

		public static Vector3 cheatersClubMapTopFloorPosition = new Vector3(-139.4f, 166.9f, 0f);

		/** Defines the fieldAmounts horizontal and vertical direction for all common objects. Allows for multi field common objects.  */
		public static Dictionary<string, Vector2> commonObjectFieldAmounts = new Dictionary<string, Vector2>()
		{
			{commonObjects.HiddenBlockedField.ToString(),new Vector2(1,1)},
			{commonObjects.FloorChalkBoard.ToString(), new Vector2(3, 2)},
			{commonObjects.Globedesk.ToString(),new Vector2(1,1)},
			{commonObjects.TeacherChair.ToString(),new Vector2(1,1)},
			{commonObjects.TeacherDesk.ToString(),new Vector2 (3,2)},
			{commonObjects.TVboard.ToString(),new Vector2 (2,2)},
			{commonObjects.Cart.ToString(), new Vector2(1,1)},
			{commonObjects.ComputerDesk2.ToString(),new Vector2 (3,2)},
			{commonObjects.Container1.ToString(),new Vector2(1,1)},
			{commonObjects.Container2.ToString(),new Vector2(1,1)},
			{commonObjects.Container3.ToString(),new Vector2(1,1)},
			{commonObjects.Container4.ToString(),new Vector2(1,1)},
			{commonObjects.Container5.ToString(),new Vector2(1,1)},
			{commonObjects.ContainerAssorted1.ToString(),new Vector2 (1,3)},
			{commonObjects.Cymbals1.ToString(), new Vector2(1,1)},
			{commonObjects.Flute1.ToString(), new Vector2(1,1)},
			{commonObjects.Harp1.ToString(), new Vector2(1,2)},
			{commonObjects.Tuba2.ToString(),new Vector2(1,1)},
			{commonObjects.Bass1.ToString(),new Vector2(1,1)},
			{commonObjects.Bongo1.ToString(),new Vector2(1,1)},
			{commonObjects.Skeleton1.ToString(), new Vector2(1,1)},
			{commonObjects.TeachersChair2.ToString(),new Vector2 (1,1)},
			{commonObjects.TeachersDesk2.ToString(),new Vector2 (3,2)},
			{commonObjects.Scale1.ToString(),new Vector2 (1,1)},
			{commonObjects.PaperTowels1.ToString(),new Vector2 (1,1)},
			{commonObjects.Microscope1.ToString(),new Vector2 (1,1)},
			{commonObjects.LabDesk1.ToString(),new Vector2 (2,3)},
			{commonObjects.Flasks1.ToString(),new Vector2 (1,1)},
			{commonObjects.Dripper1.ToString(), new Vector2(1,1)},
			{commonObjects.ContainerLab1.ToString(),new Vector2 (1,1)},
			{commonObjects.BunsenBurner.ToString(),new Vector2 (1,1)},
			{commonObjects.Beaker2.ToString(),new Vector2 (1,1)},
			{commonObjects.Beaker1.ToString(), new Vector2(1,1)},
			{commonObjects.Backpack1.ToString(), new Vector2(1,1)},
			{commonObjects.BookStack1.ToString(), new Vector2(1,1)},
			{commonObjects.WhiteBoard1.ToString(),new Vector2 (1,2)},
			{commonObjects.Aquariumbig1.ToString(), new Vector2(2,1)},
			{commonObjects.Binlongempty1.ToString(), new Vector2(1,1)},
			{commonObjects.Binlongempty2.ToString(), new Vector2(1,1)},
			{commonObjects.Binnarrowempty1.ToString(), new Vector2(1,1)},
			{commonObjects.Binnarrowempty2.ToString(), new Vector2(1,1)},
			{commonObjects.Flowerpot1.ToString(), new Vector2(1,1)},
			{commonObjects.Incubator1.ToString(), new Vector2(1,3)},
			{commonObjects.Paperbox2.ToString(), new Vector2(1,1)},
			{commonObjects.Plant1.ToString(), new Vector2(1,1)},
			{commonObjects.Plant2.ToString(), new Vector2(1,1)},
			{commonObjects.Plant3.ToString(), new Vector2(1,1)},
			{commonObjects.Plant4.ToString(), new Vector2(1,1)},
			{commonObjects.Plant5.ToString(), new Vector2(1,1)},
			{commonObjects.Plant6.ToString(), new Vector2(1,1)},
			{commonObjects.Plant7.ToString(), new Vector2(1,1)},
			{commonObjects.Projectposter1.ToString(),new Vector2 (2,1)},
			{commonObjects.Guitar1.ToString(),new Vector2 (1,1)},
			{commonObjects.Hat1.ToString(),new Vector2 (1,1)},
			{commonObjects.Metronome1.ToString(), new Vector2(1,1)},
			{commonObjects.ComputerDeskCombi1.ToString(), new Vector2(1,3)},
			{commonObjects.Globe2.ToString(), new Vector2(1,1)},
			{commonObjects.BioDeskcombi.ToString(), new Vector2(1,3)},
			{commonObjects.Backpackbook1.ToString(), new Vector2(1,1)},
			{commonObjects.Bookstack2.ToString(), new Vector2(1,1)},
			{commonObjects.LabDeskObstacle1.ToString(),new Vector2 (2,4)},
			{commonObjects.LabDeskObstacle2.ToString(),new Vector2 (3,2)},
			{commonObjects.Whiteboard2.ToString(),new Vector2 (1,2)},
			{commonObjects.CartObstacle.ToString(),new Vector2 (1,1)},
			{commonObjects.IncubatorObstacle.ToString(),new Vector2 (1,3)},
			{commonObjects.SkeletonGoldtoothObstacle.ToString(), new Vector2(1,1)}
		};
	}
}
