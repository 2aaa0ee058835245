/*
 * Gives each popup an id in the uuids enum, with a same-named const alias for each one, and pairs
 * entry animations with exit ones. Achievement categories map to indexes 0 to 3, and two consts
 * set four visible items for the trophy and workbench navigation.
 */
using System.Collections.Generic;


namespace Config
{
	public class Popup
	{
		/// <summary>
		/// Twenty ids with underlying values 0 to 19 in declared order, so MissionBriefing is 0 and
		/// Help is 19.
		/// </summary>
		public enum uuids
		{
			MissionBriefing,
			Achievements,
			GadgetWorkBench,
			ResearchLaboratory,
			MainMenu,
			Settings,
			Cheats,
			JanitorsDiary,
			SkillSet,
			MissionDebriefing,
			Pause,
			TubeMail,
			TrophySpot,
			TutorialInfo,
			Shop,
			ChapterPreview,
			ChapterSummary,
			Credits,
			TermsOfRightsInfo,
			Help
		}

		/// <summary>
		/// Each const equals the enum member of the same name, so code using either form gets the
		/// same value.
		/// </summary>
		public const uuids missionBriefing = uuids.MissionBriefing;
		public const uuids achievements = uuids.Achievements;
		public const uuids gadgetWorkBench = uuids.GadgetWorkBench;
		public const uuids researchLaboratory = uuids.ResearchLaboratory;
		public const uuids mainMenu = uuids.MainMenu;
		public const uuids settings = uuids.Settings;
		public const uuids cheats = uuids.Cheats;
		public const uuids janitorsDiary = uuids.JanitorsDiary;
		public const uuids skillSet = uuids.SkillSet;
		public const uuids missionDebriefing = uuids.MissionDebriefing;
		public const uuids pause = uuids.Pause;
		public const uuids tubeMail = uuids.TubeMail;
		public const uuids trophySpot = uuids.TrophySpot;
		public const uuids tutorialInfo = uuids.TutorialInfo;
		public const uuids shop = uuids.Shop;
		public const uuids chapterPreview = uuids.ChapterPreview;
		public const uuids chapterSummary = uuids.ChapterSummary;
		public const uuids credits = uuids.Credits;
		public const uuids termsOfRightsInfo = uuids.TermsOfRightsInfo;
		public const uuids help = uuids.Help;

		/// <summary>
		/// Keys are entry animations and values their exits; FadeIn and InstantIn both close with
		/// FadeOut. The indexer throws KeyNotFoundException for a name not among the three keys,
		/// and readonly keeps the dictionary from being replaced but not its entries from changing.
		/// </summary>
		public static readonly Dictionary<string, string> animations = new Dictionary<string, string>()
		{
			{"FadeIn","FadeOut"},
			{"SlideIn","SlideOut"},
			{"InstantIn", "FadeOut"}
		};

		/**
		 * Define uuids of the popups which's uuid can be assigned to the follow-up buttons of the different categories 
		 */
		public static readonly Dictionary<Achievements.categorys, int> achievementCategoryToIndex = new Dictionary<Achievements.categorys, int>
		{
			{Achievements.categorys.GameProgress, 0},
			{Achievements.categorys.Missions, 1},
			{Achievements.categorys.CheatersClub, 2},
			{Achievements.categorys.Resource, 3}
		};

		/**
		 * Defines how many items are displayed in the middle of the reward screen
		 */
		public const int trophySpotNavigationArrowsVisibleItemCount = 4;

		/**
		 * Defines how many items are displayed in the middle of the GadgetWorkbench screen
		 */
		public const int gadgetSpotNavigationArrowsVisibleItemCount = 4;
	}
}
