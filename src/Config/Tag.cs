/*
 * Collects the tag strings used to find and compare scene objects, as constants so every caller
 * uses one spelling.
 */
namespace Config
{
	public class Tag
	{
		public const string radialMenu = "RadialMenu";
		public const string teacher = "Teacher";
		public const string teachersPet = "TeachersPet";

		/// <summary>
		/// These strings differ from those of teacher and teachersPet, so the two pairs mark
		/// different objects even though their names overlap.
		/// </summary>
		public const string characterTeacher = "CharacterTeacher";
		public const string characterTeachersPet = "CharacterTeachersPet";

		public const string partyMember = "PartyMember";
		public const string partyMemberCollider = "PartyMemberCollider";
		public const string neutralPupil = "NeutralPupil";
		/// <summary>
		/// The field name and its value differ; lookups match the string Employer, not the word
		/// target.
		/// </summary>
		public const string target = "Employer";
		public const string mapTile = "MapTile";
		/// <summary>
		/// Likewise, matching uses InformationPackage, whatever the field is called.
		/// </summary>
		public const string cheatingPointPackage = "InformationPackage";
		public const string location = "Location";
		public const string missionRoom = "MissionRoom";
		public const string fullscreenEffect = "FullscreenEffect";
		public const string janitorSkillMenu = "JanitorSkillMenu";
		public const string emptyPlace = "EmptyPlace";
		public const string detentionPointContainer = "DetentionPointContainer";
		public const string skillSelection = "SkillSelection";
		public const string popupBackgroundClickArea = "PopupBackgroundClickArea";
		public const string trophySpot = "TrophySpot";
		public const string frontVent = "FrontVent";

		public const string drone = "Drone";

		public const string pauseButton = "PauseButton";

		public const string placementMenu = "PlacementMenu";
	}
}
