/*
 * Story-progression tables keyed mostly by chapter number 1 to 5, with the enums that go with
 * them. They give a number and a name per cutscene within a chapter, the number for each chapter
 * in missionCountChapterFinished, the scene each in-game cutscene plays in, and the comic cutscene
 * and achievement for each final grade. With the static import, comicCutscenesUuid and
 * ingameCutscenesUuid can be written without the Cutscenes prefix.
 */
using static Config.Cutscenes;
using System.Collections.Generic;
namespace Config {
	public class Progress {

		public enum types {
			Active,
			PlayComicCutscene,
			PlayIngameCutscene,
			Passive
		}

		public enum progressSteps {

			None,
			CutscenePlayed,
			StartTutorial,
			TutorialFinished,
			ChapterMissionsFinished,
			ShowChapterSummary,
			ChapterSummaryFinished,
			ShowChapterPreview,
			ChapterPreviewFinished,
			ShowGameEnding,
			GameEndingShown

		}

		/// <summary>
		/// Outer key is the chapter and inner key the comic cutscene; every inner dictionary is
		/// empty, so the indexer throws KeyNotFoundException for any cutscene, and lookups need
		/// TryGetValue or ContainsKey.
		/// </summary>
		public static Dictionary<int, Dictionary<comicCutscenesUuid, int>> missionCountComicCutscene = new Dictionary<int, Dictionary<comicCutscenesUuid, int>>{			
			{
				1, new Dictionary<comicCutscenesUuid, int>{
				}
			},
			{
				2, new Dictionary<comicCutscenesUuid, int>{
				}
			},
			{
				3, new Dictionary<comicCutscenesUuid, int>{
				}
			},
			{
				4, new Dictionary<comicCutscenesUuid, int>{
				}
			},
			{
				5, new Dictionary<comicCutscenesUuid, int>{
				}
			}
		};

		/// <summary>
		/// Three chapters have an entry: chapter 2 pairs IngameCutscene08 with 5, chapter 4 pairs
		/// IngameCutscene04 with 6, and chapter 5 pairs IngameCutscene07 with 5. Chapters 1 and 3
		/// are empty, and a chapter key outside 1 to 5 is missing too.
		/// </summary>
		public static Dictionary<int, Dictionary<ingameCutscenesUuid, int>> missionCountIngameCutscene = new Dictionary<int, Dictionary<ingameCutscenesUuid, int>>{	
			{
				1, new Dictionary<ingameCutscenesUuid, int>{
				}
			},
			{
				2, new Dictionary<ingameCutscenesUuid, int>{
					{ ingameCutscenesUuid.IngameCutscene08, 5 }
				}
			},
			{
				3, new Dictionary<ingameCutscenesUuid, int>{
				}
			},
			{
				4, new Dictionary<ingameCutscenesUuid, int>{
					{ ingameCutscenesUuid.IngameCutscene04, 6 }
				}
			},
			{
				5, new Dictionary<ingameCutscenesUuid, int>{
					{ ingameCutscenesUuid.IngameCutscene07, 5 }
				}
			}
		};

		/// <summary>
		/// Only chapter 3 has an entry, pairing ComicCutscene03 with a string value; the other
		/// chapters' inner dictionaries are empty.
		/// </summary>
		public static Dictionary<int, Dictionary<comicCutscenesUuid, string>> missionNameComicCutscene = new Dictionary<int, Dictionary<comicCutscenesUuid, string>>{			
			{
				1, new Dictionary<comicCutscenesUuid, string>{
				}
			},
			{
				2, new Dictionary<comicCutscenesUuid, string>{
				}
			},
			{
				3, new Dictionary<comicCutscenesUuid, string>{
					{ comicCutscenesUuid.ComicCutscene03, "MapTEST29" }
				}
			},
			{
				4, new Dictionary<comicCutscenesUuid, string>{
				}
			},
			{
				5, new Dictionary<comicCutscenesUuid, string>{
				}
			}
		};

		/// <summary>
		/// Every inner dictionary is empty, so a lookup by in-game cutscene finds no string in any
		/// chapter.
		/// </summary>
		public static Dictionary<int, Dictionary<ingameCutscenesUuid, string>> missionNameIngameCutscene = new Dictionary<int, Dictionary<ingameCutscenesUuid, string>>{	
			{
				1, new Dictionary<ingameCutscenesUuid, string>{
				}
			},
			{
				2, new Dictionary<ingameCutscenesUuid, string>{
				}
			},
			{
				3, new Dictionary<ingameCutscenesUuid, string>{
				}
			},
			{
				4, new Dictionary<ingameCutscenesUuid, string>{
				}
			},
			{
				5, new Dictionary<ingameCutscenesUuid, string>{
				}
			}
		};

		/// <summary>
		/// One integer per chapter, from 5 for chapter 1 up to 12 for chapters 3 and 4.
		/// </summary>
		public static Dictionary<int, int> missionCountChapterFinished = new Dictionary<int, int>{
			{ 1, 5 },
			{ 2, 11 },
			{ 3, 12 },
			{ 4, 12 },
			{ 5, 11 }
		};

		/// <summary>
		/// The eight IngameCutscene members map to the IngameCutscenes scene and the five
		/// CheatersClubCutscene members to CheatersClub. A cutscene missing from this table has no
		/// scene here.
		/// </summary>
		public static Dictionary<ingameCutscenesUuid, Scene.uuids> ingameCutsceneToScene = new Dictionary<ingameCutscenesUuid, Scene.uuids>{

			{ ingameCutscenesUuid.IngameCutscene01, Scene.uuids.IngameCutscenes },
			{ ingameCutscenesUuid.IngameCutscene02, Scene.uuids.IngameCutscenes },
			{ ingameCutscenesUuid.IngameCutscene03, Scene.uuids.IngameCutscenes },
			{ ingameCutscenesUuid.IngameCutscene04, Scene.uuids.IngameCutscenes },
			{ ingameCutscenesUuid.IngameCutscene05, Scene.uuids.IngameCutscenes },
			{ ingameCutscenesUuid.IngameCutscene06, Scene.uuids.IngameCutscenes },
			{ ingameCutscenesUuid.IngameCutscene07, Scene.uuids.IngameCutscenes },
			{ ingameCutscenesUuid.IngameCutscene08, Scene.uuids.IngameCutscenes },

			{ ingameCutscenesUuid.CheatersClubCutscene01, Scene.uuids.CheatersClub },
			{ ingameCutscenesUuid.CheatersClubCutscene02, Scene.uuids.CheatersClub },
			{ ingameCutscenesUuid.CheatersClubCutscene03, Scene.uuids.CheatersClub },
			{ ingameCutscenesUuid.CheatersClubCutscene04, Scene.uuids.CheatersClub },
			{ ingameCutscenesUuid.CheatersClubCutscene05, Scene.uuids.CheatersClub }

		};

		/// <summary>
		/// Chapter 5 lists three comic cutscenes, the same three as in endCutscenes and in the
		/// values of gradeToFinalCutscene. Every other chapter lists exactly one.
		/// </summary>
		public static Dictionary<int, List<comicCutscenesUuid>> comicCutscenesToChapter = new Dictionary<int, List<comicCutscenesUuid>>{
			{ 1, new List<comicCutscenesUuid>{
				comicCutscenesUuid.ComicCutscene01}
			},
			{ 2, new List<comicCutscenesUuid>{
				comicCutscenesUuid.ComicCutscene02}
			},
			{ 3, new List<comicCutscenesUuid>{
				comicCutscenesUuid.ComicCutscene03}
			},
			{ 4, new List<comicCutscenesUuid>{
				comicCutscenesUuid.ComicCutscene04}
			},
			{ 5, new List<comicCutscenesUuid>{
				comicCutscenesUuid.ComicCutscene05,
				comicCutscenesUuid.ComicCutscene06,
				comicCutscenesUuid.ComicCutscene07
			}
			}
		};

		/// <summary>
		/// B and C both lead to ComicCutscene05, so only APlus and A get their own ending; only
		/// these four grades have entries.
		/// </summary>
		public static Dictionary<Mission.grades, Cutscenes.comicCutscenesUuid> gradeToFinalCutscene = new Dictionary<Mission.grades, Cutscenes.comicCutscenesUuid>{
			{ Mission.grades.APlus, Cutscenes.comicCutscenesUuid.ComicCutscene07 },
			{ Mission.grades.A, Cutscenes.comicCutscenesUuid.ComicCutscene06 },
			{ Mission.grades.B, Cutscenes.comicCutscenesUuid.ComicCutscene05 },
			{ Mission.grades.C, Cutscenes.comicCutscenesUuid.ComicCutscene05 }
		};

		/// <summary>
		/// Membership here matches the distinct values of gradeToFinalCutscene.
		/// </summary>
		public static List<comicCutscenesUuid> endCutscenes = new List<comicCutscenesUuid>{
				comicCutscenesUuid.ComicCutscene05,
				comicCutscenesUuid.ComicCutscene06,
				comicCutscenesUuid.ComicCutscene07
			};

		/// <summary>
		/// Follows the same grade split as gradeToFinalCutscene: APlus goes to Ending1 with
		/// ComicCutscene07, A to Ending2 with ComicCutscene06, and both B and C to Ending3 with
		/// ComicCutscene05.
		/// </summary>
		public static Dictionary<Mission.grades, Achievements.uuids> gradeToEndingAchievement = new Dictionary<Mission.grades, Achievements.uuids>{
			{ Mission.grades.APlus, Achievements.uuids.GameProgressCompletedTheGameWithEnding1 },
			{ Mission.grades.A, Achievements.uuids.GameProgressCompletedTheGameWithEnding2 },
			{ Mission.grades.B, Achievements.uuids.GameProgressCompletedTheGameWithEnding3 },
			{ Mission.grades.C, Achievements.uuids.GameProgressCompletedTheGameWithEnding3 }
		};
		
	}
}
