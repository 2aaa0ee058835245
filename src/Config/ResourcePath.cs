/*
 * Folder prefixes for asset loading and named lists of sprite atlases that go together. The
 * constants are paths, and most end in "/" so that a file name can be appended directly. Each
 * preset is a static list shared by every caller, so changing one at runtime changes it for all
 * users.
 */
using System.Collections.Generic;

namespace Config {
	public class ResourcePath {

		/// <summary>
		/// Each member gets its integer value from its position in the list, so inserting a member
		/// shifts the value of every member after it.
		/// </summary>
		public enum spriteAtlasses {
			CheatersClub,
			Effect,
			EffectMapTile,
			Resource,
			Overlay,
			CheatersClubTrophy,
			TrophySpot,
			PopupConfirm,
			PopupResearchLaboratory,
			PopupSkillSet,
			PopupSettings,
			PopupAchievement,
			PopupTubeMail,
			PopupDiary,
			PopupMissionDebriefing,
			PopupPause,
			PopupMissionBriefing,
			PopupChapterSummary,
			MainMenu,
			PopupTutorialInfo,
			HighschoolMap,
			ClassroomUI,
			ClassroomUI2,
			LayoutMathsRoom,
			LayoutHistoryRoom,
			LayoutMusicRoom,
			LayoutBiologyRoom,
			LayoutPhysicsRoom,
			ClassroomBasic,
			PopupShop,
			PopupTermsAndConditions,
			LayoutIngameCutsceneMathsRoom,
			LayoutIngameCutsceneHistoryRoom,
			LayoutIngameCutsceneMusicRoom,
			LayoutIngameCutsceneBiologyRoom,
			LayoutIngameCutscenePhysicsRoom,
			Character,
			PopupHelp
		}
	
		public const string language = "Language/";

		// Atlases
		public const string atlases = "Atlases/";

		// Fonts
		public const string fonts = "Fonts/";

		// Map
		public const string map = "Maps/";

		// Animations
		public const string animations = "Animations/";

		// Textures
		public const string textures = "Textures/";
		/// <summary>
		/// Like the other subfolder constants, these hold the full path from the root with
		/// "Textures/" included, so they are not meant to be appended to the textures constant.
		/// </summary>
		public const string texturesAnimation = "Textures/Animation/";
		public const string texturesEffects = "Textures/Effects/";
		public const string texturesRoom = "Textures/Room/";

		// XML
		public const string xml = "XML/";
		public const string xmlAnimations = "XML/Animations/";
		/// <summary>
		/// Unlike xmlAnimations, these three have no trailing slash, so a caller must add a
		/// separator before a file name.
		/// </summary>
		public const string xmlMissions = "XML/Missions";
		public const string xmlTubeMail = "XML/TubeMail";
		public const string xmlApp = "XML/App";

		// Prefabs
		public const string prefabs = "Prefabs/";
		public const string prefabsEffects = "Prefabs/Effects/";
		public const string prefabsClassroom = "Prefabs/Classroom/";
		public const string prefabsPopup = "Prefabs/Popups/";
		public const string prefabsSkills = "Prefabs/Skills/";

		/// <summary>
		/// The Cheaters Club set is the largest preset; Character appears in no other list.
		/// </summary>
		public static List<spriteAtlasses> cheatersClubPreset = new List<spriteAtlasses>{
			spriteAtlasses.CheatersClub,
			spriteAtlasses.Effect,
			spriteAtlasses.Resource,
			spriteAtlasses.Overlay,
			spriteAtlasses.CheatersClubTrophy,
			spriteAtlasses.TrophySpot,
			spriteAtlasses.Character,
			spriteAtlasses.PopupHelp
		};

		public static List<spriteAtlasses> highschoolPreset = new List<spriteAtlasses>{
			spriteAtlasses.HighschoolMap,
			spriteAtlasses.Effect,
			spriteAtlasses.Overlay,
			spriteAtlasses.PopupHelp
		};

		/// <summary>
		/// The in-game cutscene preset below is this list without Resource and PopupHelp.
		/// </summary>
		public static List<spriteAtlasses> classroomPreset = new List<spriteAtlasses>{
			spriteAtlasses.ClassroomUI,
			spriteAtlasses.ClassroomBasic,
			spriteAtlasses.Resource,
			spriteAtlasses.Effect,
			spriteAtlasses.Overlay,
			spriteAtlasses.PopupHelp
		};

		public static List<spriteAtlasses> ingameCutscenePreset = new List<spriteAtlasses>{
			spriteAtlasses.ClassroomUI,
			spriteAtlasses.ClassroomBasic,
			spriteAtlasses.Effect,
			spriteAtlasses.Overlay
		};

		/// <summary>
		/// Holds only Effect, so no Overlay or PopupHelp atlas comes with this preset.
		/// </summary>
		public static List<spriteAtlasses> comicCutscenePreset = new List<spriteAtlasses>{
			spriteAtlasses.Effect
		};

		/// <summary>
		/// The only preset with all five Layout room atlases; it has no Effect or Overlay.
		/// </summary>
		public static List<spriteAtlasses> mapEditorPreset = new List<spriteAtlasses>{
			spriteAtlasses.ClassroomBasic,
			spriteAtlasses.ClassroomUI,
			spriteAtlasses.LayoutBiologyRoom,
			spriteAtlasses.LayoutMathsRoom,
			spriteAtlasses.LayoutHistoryRoom,
			spriteAtlasses.LayoutMusicRoom,
			spriteAtlasses.LayoutPhysicsRoom
		};

		// Audio
		public const string audioMusic = "Music/";
		/// <summary>
		/// The audio prefixes share no common parent folder, and audioEffectsSkills already
		/// includes "Effect/".
		/// </summary>
		public const string audioEffects = "Effect/";
		public const string audioEffectsSkills = "Effect/Skills/";
		
	}
}
