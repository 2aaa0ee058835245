using UnityEngine;
using System.Collections.Generic;

namespace Config {
	/// <summary>
	/// Static tables that define every achievement, how each one unlocks, its category, and which
	/// trophy prop it awards. Each achievement id should appear in exactly one of the two condition
	/// tables and in exactly one category list.
	/// </summary>
	public class Achievements {

		/// <summary>
		/// The order here sets each id's underlying integer, so inserting or reordering entries
		/// shifts the value of every later id. Any place that stores these values as integers would
		/// then read a different achievement.
		/// </summary>
		public enum uuids {

			// Cheater's Club
			CheatersClubReachedClubLevel2, // Reach level 2 in The Cheaters Club.
			/// <summary>
			/// The name says GadgetWorkBench while the description calls it the Gadget Workshop.
			/// The enum name is the key used across the tables, so it must stay as written.
			/// </summary>
			CheatersClubUpgradedLocationGadgetWorkBenchToLevel2, // Upgrade the location Gadget Workshop to level 2.
			CheatersClubUpgradedLocationResearchLaboratoryToLevel2, // Upgrade the location Research Laboratory to level 2.
			/// <summary>
			/// The number in a name is not always the required count. The count lives in
			/// achievementIntConditions.
			/// </summary>
			CheatersClubResearched1Skills, // Research 1 skill.
			CheatersClubResearchedAllSkillsForAChar, // Research all skills for a character.
			CheatersClubResearchedEveryUpgradeOfASkill, // Research every upgrade for one skill.
			CheatersClubTappedACharacter100Times, // Tap a character 100 times.
			CheatersClubInstalled1Gadgets, // Install one gadget.
			CheatersClubFilledEverySlotWithAGadget, // Fill every available gadget slot with a gadget.
			/// <summary>
			/// The Gagdets spelling is part of the identifier and is repeated in every table below.
			/// Renaming it means updating all of those references together.
			/// </summary>
			CheatersClubBuilt1Gagdets, // Build 1 gadget.
			CheatersClubBuilt5Gagdets, // Build 5 gadgets.
			CheatersClubBuilt10Gagdets, // Build 10 gadgets.
			CheatersClubReplayed1MissionsInTheDiary, // Replay 1 missions in the Diary.
			CheatersClubImprovedTheScoreOfAMissionInTheDiary, // Improve the score of a mission in the Diary.
			CheatersClubReplayedACutsceneInTheDiary, // Replay a cutscene in the Diary.
			CheatersClubEnteredTheClub15Times, // Enter the Cheaters' Club 15 times.
			CheatersClubPlayed5TrainingsMissions, // Play 5 Training Missions.

			// Game Progress
			GameProgressCompletedTheTutorial, // Complete the Tutorial.
			GameProgressCompletedChapter1, // Complete Chapter 1.
			GameProgressCompletedChapter2, // Complete Chapter 2.
			GameProgressCompletedChapter3, // Complete Chapter 3.
			GameProgressCompletedChapter4, // Complete Chapter 4.
			GameProgressCompletedChapter5, // Complete Chapter 5.
			GameProgressCompletedAllMissionsInChapter2WithGradeA, // Complete all Missions in Chapter 2 with Grade A.
			GameProgressCompletedAllMissionsInChapter3WithGradeA, // Complete all Missions in Chapter 3 with Grade A.
			GameProgressCompletedAllMissionsInChapter4WithGradeA, // Complete all Missions in Chapter 4 with Grade A.
			GameProgressCompletedAllMissionsInChapter5WithGradeA, // Complete all Missions in Chapter 5 with Grade A.
			GameProgressCompletedTheGame, // Complete the Game.
			GameProgressCompletedTheGameWithEnding1, // Complete the Game with Ending 1.
			GameProgressCompletedTheGameWithEnding2, // Complete the Game with Ending 2.
			GameProgressCompletedTheGameWithEnding3, // Complete the Game with Ending 3.
			/// <summary>
			/// Counted in achievementIntConditions with a threshold of 10000, the same figure the
			/// description gives.
			/// </summary>
			GameProgressEarned10000Dollars, // Earn $ 10000.
			GameProgressOneCharacterReachedLevel2, // 1 character reached level 2.
			GameProgressGetCharacterNerdToLevel5, // Get character Nerd to level 5.
			GameProgressGetCharacterCheerleaderToLevel5, // Get character Cheerleader to level 5.
			GameProgressGetCharacterJockToLevel5, // Get Character Jock to level 5.
			GameProgressGetJosephToLevel3, // Get Joseph to level 3.

			// Missions
			MissionsDistractedATeacher5TimesDuringAMission, // Distracted a teacher 5 times during a mission.
			MissionsDistractedATeacher10TimesDuringAMission, // Distracted a teacher 10 times during a mission.
			MissionsDistractedATeacherPet5TimesDuringAMission, // Distracted a teacher pet 5 times during a mission.
			MissionsDistractedATeacherPet10TimesDuringAMission, // Distracted a teacher pet 10 times during a mission.
			MissionsDistractTwoOpponentsSimultaneously, // Distract two opponents simultaneously.
			MissionsCompletedAMissionWithoutDistractingAnOpponent, // Completed a mission without distracting an opponent
			MissionsCompletedAMissionWithoutDistractingATeacherPet, // Completed a mission without distracting a teacher pet.
			MissionsCompletedAMissionWithoutDistractingTheTeacher, // Completed a mission without distracting the teacher.
			MissionsCompletedAMissionWithoutLeavingYourDesks, // Completed a mission without leaving your desks.
			MissionsCompletedAMissionWithinTheLastTenSeconds, // Completed a mission within the last 10 seconds.
			MissionsCompletedAMissionWithinHalfTheTimeLimit, // Completed a mission within half the time limit.
			MissionsCompletedAMissionWithoutGettingDetentionPoints, // Completed a mission without getting detention points.
			MissionsCompleted5MissionsInBiologyRoom, // Completed 5 missions in Biology Room.
			MissionsCompleted5MissionsInHistoryRoom, // Completed 5 missions in History Room.
			MissionsCompleted5MissionsInMathsRoom, // Completed 5 missions in Math Room.
			MissionsCompleted5MissionsInMusicRoom, // Completed 5 missions in Music Room.
			MissionsCompleted5MissionsInPhysicsRoom, // Completed 5 missions in Physics Room.
			/// <summary>
			/// The number in this name disagrees with its threshold. achievementIntConditions asks
			/// for 10 missions here, 20 for the "10" entry and 50 for the "20" entry.
			/// </summary>
			MissionsCompleted5Missions, // Completed 5 missions.
			MissionsCompleted10Missions, // Completed 10 missions.
			MissionsCompleted20Missions, // Completed 20 missions.
			MissionsCompleted1MissionsWithGradeAPlus, // Complete 1 missions with grade A+.
			MissionsCompleted10MissionsWithGradeAPlus, // Complete 10 missions with grade A+.
			/// <summary>
			/// The name suggests a count, but this achievement is listed in
			/// achievementBoolConditions as a yes/no unlock, not in the counted table.
			/// </summary>
			MissionsUsedASkill20Times, // Used a skill 20 times during mission.
			MissionsUsedSpecialAbility10Times, // Used special ability 10 times during mission.
			MissionsCharmedEveryNeutralPupilInTheClassroom, // Charmed every Neutral Pupil in the classroom.
			MissionsBuildADistributionLinkWithAtLeast3Pupils, // Build a Distribution Link with at least 3 pupils.
			MissionsKeepATeacherPetFromActivatingForTheWholeMission, // Keep a Teacher Pet from Activating for the whole mission.
			MissionsUseTwoDifferentSkillsToCopyFromOtherPupilsDuringAMission, // Use two different skills to Copy from other pupils during a mission.
			MissionsUseTwoDifferentSkillsToCharmOtherPupilsDuringAMission, // Use two different skills to Charm other pupils during a mission.
			MissionsUseTwoDifferentSkillsToDistractOpponentsDuringAMission, // Use two different skills to Distract opponents during a mission.
			MissionsCompleted5MissionsAgainstTeacherMrDistracted, // Completed 5 missions against Teacher Mr. Distracted.
			MissionsCompleted5MissionsAgainstTeacherMrsWatchdog, // Completed 5 missions against Teacher Mrs. Watchdog.
			MissionsCompleted5MissionsAgainstTeacherMissLovebottom, // Completed 5 missions against Teacher Miss - Lovebottom.
			MissionsCompleted5MissionsAgainstTeacherMrTeachstructor, // Completed 5 missions against Teacher Mr. Teachstructor.
			MissionsCompleted5MissionsAgainstTeacherMrHeadmaster, // Completed 5 missions against Teacher Mr. Headmaster.
			MissionsReplayedAMission3Times, // Replayed a mission 3 times.

			// Resource
			ResourceGathered100Resources, // Gather 100 resources.
			ResourceGathered50SpecialResources, // Gather 50 resources from special action.
			ResourceCompleted5MissionOffers, // Complete 5 mission offerings.

			// Other
			OtherWatchedTheCredits, // Watched the credits.

		};

		/// <summary>
		/// Achievements that unlock once a counter reaches a threshold, mapped to the count needed.
		/// A lookup with an id that is missing here throws KeyNotFoundException, so yes/no
		/// achievements have to be read from achievementBoolConditions instead. Where a name and
		/// its value disagree, the value is what the table holds. For example,
		/// MissionsDistractedATeacher5TimesDuringAMission needs 10, and
		/// ResourceGathered100Resources needs 200.
		/// </summary>
		public static Dictionary<uuids, int> achievementIntConditions = new Dictionary<uuids, int> () {
			// Cheater's Club
			{ uuids.CheatersClubReachedClubLevel2, 1},
			{ uuids.CheatersClubUpgradedLocationGadgetWorkBenchToLevel2, 1},
			{ uuids.CheatersClubUpgradedLocationResearchLaboratoryToLevel2, 1},
			{ uuids.CheatersClubResearched1Skills, 1},
			{ uuids.CheatersClubInstalled1Gadgets, 1},
			{ uuids.CheatersClubBuilt1Gagdets, 1},
			{ uuids.CheatersClubBuilt5Gagdets, 5},
			{ uuids.CheatersClubBuilt10Gagdets, 10},
			{ uuids.CheatersClubReplayed1MissionsInTheDiary, 1},
			{ uuids.CheatersClubEnteredTheClub15Times, 15},
			{ uuids.CheatersClubPlayed5TrainingsMissions, 5},

			// Game Progress
			{ uuids.GameProgressEarned10000Dollars, 10000},

			// Missions
			{ uuids.MissionsDistractedATeacher5TimesDuringAMission, 10},
			{ uuids.MissionsDistractedATeacher10TimesDuringAMission, 25},
			{ uuids.MissionsDistractedATeacherPet5TimesDuringAMission, 10},
			{ uuids.MissionsDistractedATeacherPet10TimesDuringAMission, 25},
			{ uuids.MissionsCompleted5MissionsInBiologyRoom, 5},
			{ uuids.MissionsCompleted5MissionsInHistoryRoom, 5},
			{ uuids.MissionsCompleted5MissionsInMathsRoom, 5},
			{ uuids.MissionsCompleted5MissionsInMusicRoom, 5},
			{ uuids.MissionsCompleted5MissionsInPhysicsRoom, 5},
			{ uuids.MissionsCompleted5Missions, 10},
			{ uuids.MissionsCompleted10Missions, 20},
			{ uuids.MissionsCompleted20Missions, 50},
			{ uuids.MissionsCompleted1MissionsWithGradeAPlus, 3},
			{ uuids.MissionsCompleted10MissionsWithGradeAPlus, 10},
			{ uuids.MissionsCompleted5MissionsAgainstTeacherMrDistracted, 5},
			{ uuids.MissionsCompleted5MissionsAgainstTeacherMrsWatchdog, 5},
			{ uuids.MissionsCompleted5MissionsAgainstTeacherMissLovebottom, 5},
			{ uuids.MissionsCompleted5MissionsAgainstTeacherMrTeachstructor, 5},
			{ uuids.MissionsCompleted5MissionsAgainstTeacherMrHeadmaster, 5},
			{ uuids.MissionsReplayedAMission3Times, 3},

			// Resource
			{ uuids.ResourceGathered100Resources, 200},
			{ uuids.ResourceGathered50SpecialResources, 10},
			{ uuids.ResourceCompleted5MissionOffers, 5},
		};

		/// <summary>
		/// Achievements that unlock on a single event rather than a count. Every value is true, so
		/// this table only marks which ids are yes/no. It must not share an id with
		/// achievementIntConditions, because each id has only one unlock rule. The last three
		/// entries sit after the Other section and still belong to Missions.
		/// </summary>
		public static Dictionary<uuids, bool> achievementBoolConditions = new Dictionary<uuids, bool> () {
			// Cheater's Club
			{ uuids.CheatersClubResearchedAllSkillsForAChar, true},
			{ uuids.CheatersClubResearchedEveryUpgradeOfASkill, true},
			{ uuids.CheatersClubTappedACharacter100Times, true},
			{ uuids.CheatersClubFilledEverySlotWithAGadget, true},
			{ uuids.CheatersClubImprovedTheScoreOfAMissionInTheDiary, true},
			{ uuids.CheatersClubReplayedACutsceneInTheDiary, true},

			// Game Progress
			{ uuids.GameProgressCompletedTheTutorial, true},
			{ uuids.GameProgressCompletedChapter1, true},
			{ uuids.GameProgressCompletedChapter2, true},
			{ uuids.GameProgressCompletedChapter3, true},
			{ uuids.GameProgressCompletedChapter4, true},
			{ uuids.GameProgressCompletedChapter5, true},
			{ uuids.GameProgressCompletedAllMissionsInChapter2WithGradeA, true},
			{ uuids.GameProgressCompletedAllMissionsInChapter3WithGradeA, true},
			{ uuids.GameProgressCompletedAllMissionsInChapter4WithGradeA, true},
			{ uuids.GameProgressCompletedAllMissionsInChapter5WithGradeA, true},
			{ uuids.GameProgressCompletedTheGame, true},
			{ uuids.GameProgressCompletedTheGameWithEnding1, true},
			{ uuids.GameProgressCompletedTheGameWithEnding2, true},
			{ uuids.GameProgressCompletedTheGameWithEnding3, true},
			{ uuids.GameProgressOneCharacterReachedLevel2, true},
			{ uuids.GameProgressGetCharacterNerdToLevel5, true},
			{ uuids.GameProgressGetCharacterCheerleaderToLevel5, true},
			{ uuids.GameProgressGetCharacterJockToLevel5, true},
			{ uuids.GameProgressGetJosephToLevel3, true},

			// Missions
			{ uuids.MissionsDistractTwoOpponentsSimultaneously, true},
			{ uuids.MissionsCompletedAMissionWithoutDistractingAnOpponent, true},
			{ uuids.MissionsCompletedAMissionWithoutDistractingATeacherPet, true},
			{ uuids.MissionsCompletedAMissionWithoutDistractingTheTeacher, true},
			{ uuids.MissionsCompletedAMissionWithoutLeavingYourDesks, true},
			{ uuids.MissionsCompletedAMissionWithinTheLastTenSeconds, true},
			{ uuids.MissionsCompletedAMissionWithinHalfTheTimeLimit, true},
			{ uuids.MissionsCompletedAMissionWithoutGettingDetentionPoints, true},
			{ uuids.MissionsCharmedEveryNeutralPupilInTheClassroom, true},
			{ uuids.MissionsKeepATeacherPetFromActivatingForTheWholeMission, true},
			{ uuids.MissionsUseTwoDifferentSkillsToCopyFromOtherPupilsDuringAMission, true},
			{ uuids.MissionsUseTwoDifferentSkillsToCharmOtherPupilsDuringAMission, true},
			{ uuids.MissionsUseTwoDifferentSkillsToDistractOpponentsDuringAMission, true},

			// Other
			{ uuids.OtherWatchedTheCredits, true},

			{ uuids.MissionsUsedASkill20Times, true},
			{ uuids.MissionsUsedSpecialAbility10Times, true},
			{ uuids.MissionsBuildADistributionLinkWithAtLeast3Pupils, true},
		};

		/// <summary>
		/// Explicit values 0 to 3 keep each category's integer stable if the members are reordered.
		/// The enum has no Other member.
		/// </summary>
		public enum categorys {
			CheatersClub = 0, GameProgress = 1, Missions = 2, Resource = 3
		}

		/// <summary>
		/// Sets which achievements appear under each category and in what order. The list order
		/// follows the uuids declaration, apart from OtherWatchedTheCredits, which is appended to
		/// GameProgress. An achievement left out of every list belongs to no category.
		/// </summary>
		public static Dictionary<Config.Achievements.categorys, List<uuids>> categoryAchievements = new Dictionary<Config.Achievements.categorys, List<uuids>>() {
			{
				categorys.CheatersClub, new List<uuids>() {
					uuids.CheatersClubReachedClubLevel2, // Reach level 2 in The Cheaters Club.
					uuids.CheatersClubUpgradedLocationGadgetWorkBenchToLevel2, // Upgrade the location Gadget Workshop to level 2.
					uuids.CheatersClubUpgradedLocationResearchLaboratoryToLevel2, // Upgrade the location Research Laboratory to level 2.
					uuids.CheatersClubResearched1Skills, // Research 1 skill.
					uuids.CheatersClubResearchedAllSkillsForAChar, // Research all skills for a character.
					uuids.CheatersClubResearchedEveryUpgradeOfASkill, // Research every upgrade for one skill.
					uuids.CheatersClubTappedACharacter100Times, // Tap a character 100 times.
					uuids.CheatersClubInstalled1Gadgets, // Install one gadget.
					uuids.CheatersClubFilledEverySlotWithAGadget, // Fill every available gadget slot with a gadget.
					uuids.CheatersClubBuilt1Gagdets, // Build 1 gadget.
					uuids.CheatersClubBuilt5Gagdets, // Build 5 gadgets.
					uuids.CheatersClubBuilt10Gagdets, // Build 10 gadgets.
					uuids.CheatersClubReplayed1MissionsInTheDiary, // Replay 1 missions in the Diary.
					uuids.CheatersClubImprovedTheScoreOfAMissionInTheDiary, // Improve the score of a mission in the Diary.
					uuids.CheatersClubReplayedACutsceneInTheDiary, // Replay a cutscene in the Diary.
					uuids.CheatersClubEnteredTheClub15Times, // Enter the Cheaters' Club 15 times.
					uuids.CheatersClubPlayed5TrainingsMissions, // Play 5 Training Missions.
				}
			},
			{
				categorys.GameProgress, new List<uuids>() {
					uuids.GameProgressCompletedTheTutorial, // Complete the Tutorial.
					uuids.GameProgressCompletedChapter1, // Complete Chapter 1.
					uuids.GameProgressCompletedChapter2, // Complete Chapter 2.
					uuids.GameProgressCompletedChapter3, // Complete Chapter 3.
					uuids.GameProgressCompletedChapter4, // Complete Chapter 4.
					uuids.GameProgressCompletedChapter5, // Complete Chapter 5.
					uuids.GameProgressCompletedAllMissionsInChapter2WithGradeA, // Complete all Missions in Chapter 2 with Grade A.
					uuids.GameProgressCompletedAllMissionsInChapter3WithGradeA, // Complete all Missions in Chapter 3 with Grade A.
					uuids.GameProgressCompletedAllMissionsInChapter4WithGradeA, // Complete all Missions in Chapter 4 with Grade A.
					uuids.GameProgressCompletedAllMissionsInChapter5WithGradeA, // Complete all Missions in Chapter 5 with Grade A.
					uuids.GameProgressCompletedTheGame, // Complete the Game.
					uuids.GameProgressCompletedTheGameWithEnding1, // Complete the Game with Ending 1.
					uuids.GameProgressCompletedTheGameWithEnding2, // Complete the Game with Ending 2.
					uuids.GameProgressCompletedTheGameWithEnding3, // Complete the Game with Ending 3.
					uuids.GameProgressEarned10000Dollars, // Earn $ 10000.
					uuids.GameProgressOneCharacterReachedLevel2, // 1 character reached level 2.
					uuids.GameProgressGetCharacterNerdToLevel5, // Get character Nerd to level 5.
					uuids.GameProgressGetCharacterCheerleaderToLevel5, // Get character Cheerleader to level 5.
					uuids.GameProgressGetCharacterJockToLevel5, // Get Character Jock to level 5.
					uuids.GameProgressGetJosephToLevel3, // Get Joseph to level 3.
					uuids.OtherWatchedTheCredits, // Watched the credits.
				}
			},
			{
				categorys.Missions, new List<uuids>() {
					uuids.MissionsDistractedATeacher5TimesDuringAMission, // Distracted a teacher 5 times during a mission.
					uuids.MissionsDistractedATeacher10TimesDuringAMission, // Distracted a teacher 10 times during a mission.
					uuids.MissionsDistractedATeacherPet5TimesDuringAMission, // Distracted a teacher pet 5 times during a mission.
					uuids.MissionsDistractedATeacherPet10TimesDuringAMission, // Distracts a teacher pet 10 times during a mission.
					uuids.MissionsDistractTwoOpponentsSimultaneously, // Distract two opponents simultaneously.
					uuids.MissionsCompletedAMissionWithoutDistractingAnOpponent, // Completed a mission without distracting an opponent
					uuids.MissionsCompletedAMissionWithoutDistractingATeacherPet, // Completed a mission without distracting a teacher pet.
					uuids.MissionsCompletedAMissionWithoutDistractingTheTeacher, // Completed a mission without distracting the teacher.
					uuids.MissionsCompletedAMissionWithoutLeavingYourDesks, // Completed a mission without leaving your desks.
					uuids.MissionsCompletedAMissionWithinTheLastTenSeconds, // Completed a mission within the last 10 seconds.
					uuids.MissionsCompletedAMissionWithinHalfTheTimeLimit, // Completed a mission within half the time limit.
					uuids.MissionsCompletedAMissionWithoutGettingDetentionPoints, // Completed a mission without getting detention points.
					uuids.MissionsCompleted5MissionsInBiologyRoom, // Completed 5 missions in Biology Room.
					uuids.MissionsCompleted5MissionsInHistoryRoom, // Completed 5 missions in History Room.
					uuids.MissionsCompleted5MissionsInMathsRoom, // Completed 5 missions in Math Room.
					uuids.MissionsCompleted5MissionsInMusicRoom, // Completed 5 missions in Music Room.
					uuids.MissionsCompleted5MissionsInPhysicsRoom, // Completed 5 missions in Physics Room.
					uuids.MissionsCompleted5Missions, // Completed 5 missions.
					uuids.MissionsCompleted10Missions, // Completed 10 missions.
					uuids.MissionsCompleted20Missions, // Completed 20 missions.
					uuids.MissionsCompleted1MissionsWithGradeAPlus, // Complete 1 missions with grade A+.
					uuids.MissionsCompleted10MissionsWithGradeAPlus, // Complete 10 missions with grade A+.
					uuids.MissionsUsedASkill20Times, // Used a skill 20 times during mission.
					uuids.MissionsUsedSpecialAbility10Times, // Used special ability 10 times during mission.
					uuids.MissionsCharmedEveryNeutralPupilInTheClassroom, // Charmed every Neutral Pupil in the classroom.
					uuids.MissionsBuildADistributionLinkWithAtLeast3Pupils, // Build a Distribution Link with at least 3 pupils.
					uuids.MissionsKeepATeacherPetFromActivatingForTheWholeMission, // Keep a Teacher Pet from Activating for the whole mission.
					uuids.MissionsUseTwoDifferentSkillsToCopyFromOtherPupilsDuringAMission, // Use two different skills to Copy from other pupils during a mission.
					uuids.MissionsUseTwoDifferentSkillsToCharmOtherPupilsDuringAMission, // Use two different skills to Charm other pupils during a mission.
					uuids.MissionsUseTwoDifferentSkillsToDistractOpponentsDuringAMission, // Use two different skills to Distract opponents during a mission.
					uuids.MissionsCompleted5MissionsAgainstTeacherMrDistracted, // Completed 5 missions against Teacher Mr. Distracted.
					uuids.MissionsCompleted5MissionsAgainstTeacherMrsWatchdog, // Completed 5 missions against Teacher Mrs. Watchdog.
					uuids.MissionsCompleted5MissionsAgainstTeacherMissLovebottom, // Completed 5 missions against Teacher Miss - Lovebottom.
					uuids.MissionsCompleted5MissionsAgainstTeacherMrTeachstructor, // Completed 5 missions against Teacher Mr. Teachstructor.
					uuids.MissionsCompleted5MissionsAgainstTeacherMrHeadmaster, // Completed 5 missions against Teacher Mr. Headmaster.
					uuids.MissionsReplayedAMission3Times, // Replayed a mission 3 times.
				}
			},
			{
				categorys.Resource, new List<uuids>() {
					uuids.ResourceGathered100Resources, // Gather 100 resources.
					uuids.ResourceGathered50SpecialResources, // Gather 50 resources from special action.
					uuids.ResourceCompleted5MissionOffers, // Complete 5 mission offerings.
				}
			}
		};

		/// <summary>
		/// Trophy props awarded by some achievements. The declaration order differs from the order
		/// used in trophyToAchievement: SkeletonMexican comes first here but is the chapter 3
		/// trophy there. Code that relies on these integer values has to follow the enum order, not
		/// the table order.
		/// </summary>
		public enum trophyUUIDs {
			SkeletonMexican, // Skeleton Mexican
			Globe, // Globe
			TVBoard, // TV with Board
			Tuba, // Tuba
			Aquarium, // Aquarium
			NerdGhost, // Nerd Ghost
			JockGhost, // Jock Ghost
			CheerleaderGhost, // Cheerleader Ghost
			JanitorGhost, // Janitor Ghost
			Skeleton, // Skeleton
			Whiteboard, // Whiteboard
			Computer, // Computer
			Guitar, // Guitar
			Microscope, // Microscope
			DummyDistracted, // Dummy Distracted
			DummyWatchdog, // Dummy Watchdog
			DummyLovebottom, // Dummy Lovebottom
			DummyTeachstructor, // Dummy Teachstructor
			DummyHeadmaster // Dummy Headmaster 
		}

		/// <summary>
		/// Despite the name, the key is the achievement and the value is the trophy it awards. Only
		/// achievements listed here award a trophy, so other ids need TryGetValue or ContainsKey
		/// before lookup. Each trophy appears once, which makes the mapping one-to-one.
		/// </summary>
		public static Dictionary<uuids, trophyUUIDs> trophyToAchievement = new Dictionary<uuids, trophyUUIDs>() {
			{ uuids.GameProgressCompletedChapter1, trophyUUIDs.Globe },
			{ uuids.GameProgressCompletedChapter2, trophyUUIDs.TVBoard },
			{ uuids.GameProgressCompletedChapter3, trophyUUIDs.SkeletonMexican },
			{ uuids.GameProgressCompletedChapter4, trophyUUIDs.Tuba },
			{ uuids.GameProgressCompletedChapter5, trophyUUIDs.Aquarium },
			{ uuids.GameProgressGetCharacterNerdToLevel5, trophyUUIDs.NerdGhost },
			{ uuids.GameProgressGetCharacterCheerleaderToLevel5, trophyUUIDs.CheerleaderGhost },
			{ uuids.GameProgressGetCharacterJockToLevel5, trophyUUIDs.JockGhost },
			{ uuids.GameProgressGetJosephToLevel3, trophyUUIDs.JanitorGhost },
			{ uuids.MissionsCompleted5MissionsInBiologyRoom, trophyUUIDs.Skeleton },
			{ uuids.MissionsCompleted5MissionsInHistoryRoom, trophyUUIDs.Whiteboard },
			{ uuids.MissionsCompleted5MissionsInMathsRoom, trophyUUIDs.Computer },
			{ uuids.MissionsCompleted5MissionsInMusicRoom, trophyUUIDs.Guitar },
			{ uuids.MissionsCompleted5MissionsInPhysicsRoom, trophyUUIDs.Microscope },
			{ uuids.MissionsCompleted5MissionsAgainstTeacherMrDistracted, trophyUUIDs.DummyDistracted },
			{ uuids.MissionsCompleted5MissionsAgainstTeacherMrsWatchdog, trophyUUIDs.DummyWatchdog },
			{ uuids.MissionsCompleted5MissionsAgainstTeacherMissLovebottom, trophyUUIDs.DummyLovebottom },
			{ uuids.MissionsCompleted5MissionsAgainstTeacherMrTeachstructor, trophyUUIDs.DummyTeachstructor },
			{ uuids.MissionsCompleted5MissionsAgainstTeacherMrHeadmaster, trophyUUIDs.DummyHeadmaster }
		};

		/// <summary>
		/// Per-trophy display offsets. Only the y value varies, from -40 to -60, with Aquarium
		/// placed lowest. Every trophyUUIDs member has an entry, so a new trophy also needs a row
		/// here or lookups for it will throw.
		/// </summary>
		public static Dictionary<trophyUUIDs, Vector3> trophyPositions = new Dictionary<trophyUUIDs, Vector3>() {
			{ trophyUUIDs.Globe, new Vector3(0, -40, 0) },
			{ trophyUUIDs.TVBoard, new Vector3(0, -50, 0) },
			{ trophyUUIDs.SkeletonMexican, new Vector3(0, -50, 0) },
			{ trophyUUIDs.Tuba, new Vector3(0, -50, 0) },
			{ trophyUUIDs.Aquarium, new Vector3(0, -60, 0) },
			{ trophyUUIDs.NerdGhost, new Vector3(0, -40, 0) },
			{ trophyUUIDs.CheerleaderGhost, new Vector3(0, -40, 0) },
			{ trophyUUIDs.JockGhost, new Vector3(0, -40, 0) },
			{ trophyUUIDs.JanitorGhost, new Vector3(0, -50, 0) },
			{ trophyUUIDs.Skeleton, new Vector3(0, -50, 0) },
			{ trophyUUIDs.Whiteboard, new Vector3(0, -50, 0) },
			{ trophyUUIDs.Computer, new Vector3(0, -50, 0) },
			{ trophyUUIDs.Guitar, new Vector3(0, -40, 0) },
			{ trophyUUIDs.Microscope, new Vector3(0, -40, 0) },
			{ trophyUUIDs.DummyDistracted, new Vector3(0, -40, 0) },
			{ trophyUUIDs.DummyWatchdog, new Vector3(0, -40, 0) },
			{ trophyUUIDs.DummyLovebottom, new Vector3(0, -50, 0) },
			{ trophyUUIDs.DummyTeachstructor, new Vector3(0, -50, 0) },
			{ trophyUUIDs.DummyHeadmaster, new Vector3(0, -50, 0) }
		};

		/// <summary>
		/// Number of trophy slots per room level: 3, 4, 6, then 8. Keys cover only levels 1 to 4,
		/// so a level 0 or 5 lookup throws. A room at level 2 shows at most 4 of the 19 trophies.
		/// </summary>
		public static Dictionary<int, int> trophySpotsByRoomLevel = new Dictionary<int, int>() {
			{ 1, 3 },
			{ 2, 4 },
			{ 3, 6 },
			{ 4, 8 }
		};

	}

}
