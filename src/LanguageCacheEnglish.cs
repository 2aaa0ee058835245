/*
 * Holds the English text for the user interface in one static two-level table. The outer key is a
 * category, such as "Missions", "Skills" or "UIPopupShop". The inner key picks one string within
 * that category, so a lookup needs both keys: for example,
 * languageData["Skills"]["Copy2Description"] returns "Faster copying." Inner keys follow patterns
 * within their category, such as "Title"/"Description" pairs for achievements,
 * "Name"/"Briefing"/"Goal" triples for missions, and "1Description" to "4Description" for the
 * levels of a skill. Some values contain brace tokens such as {level} or {money}, which the table
 * stores as literal text and never fills in.
 */
using System;

using System.Collections.Generic;

  

/// <summary>
/// The class has no constructor logic and no methods. It only holds the static table, so the table
/// is reached through the class name and never through an instance. The static initializer builds
/// the whole table once, before the class is first used. If any inner initializer repeats a key,
/// Dictionary.Add throws ArgumentException there, and the class cannot be used at all: it fails
/// with TypeInitializationException on first access.
/// </summary>
public class LanguageCacheEnglish

{

    /// <summary>
    /// The table is built with collection initializers, which call Add. Keys must therefore be
    /// unique within each inner dictionary and within the outer one. The default string comparer is
    /// case-sensitive, so "Level" and "level" would count as different keys. Reading a missing
    /// category or key with the indexer throws KeyNotFoundException, while TryGetValue returns
    /// false. Verbatim @"..." values keep their source line breaks and leading tabs as part of the
    /// text, and inside them a doubled "" stands for one quote. In regular strings, \' is just an
    /// apostrophe and \n\t adds a newline and a tab. The field is not readonly, so assigning to it
    /// replaces the table for every reader.
    /// </summary>
    public static Dictionary<string, Dictionary<string, string>> languageData = new Dictionary<string, Dictionary<string, string>>()

    {

        {

            "Achievements", new Dictionary<string, string>

            {

                { "CheatersClubReachedClubLevel2Title", "Progression"},

                { "CheatersClubReachedClubLevel2Description", "Upgrade the clubroom once."},

                { "CheatersClubUpgradedLocationGadgetWorkBenchToLevel2Title", "Work the bench"},

                { "CheatersClubUpgradedLocationGadgetWorkBenchToLevel2Description", "Upgrade the workbench once."},

                { "CheatersClubUpgradedLocationResearchLaboratoryToLevel2Title", "I\'m a researcher ..."},

                { "CheatersClubUpgradedLocationResearchLaboratoryToLevel2Description", "Upgrade the research console once."},

                { "CheatersClubResearched1SkillsTitle", "That comes in handy"},

                { "CheatersClubResearched1SkillsDescription", "Research a new skill."},

                { "CheatersClubResearchedAllSkillsForACharTitle", "Cheater Supreme"},

                { "CheatersClubResearchedAllSkillsForACharDescription", "Research all skills for a cheater."},

                { "CheatersClubResearchedEveryUpgradeOfASkillTitle", "Master of all Cheats"},

                { "CheatersClubResearchedEveryUpgradeOfASkillDescription", "Research all upgrades of a skill."},

                { "CheatersClubTappedACharacter100TimesTitle", "Tap 2 Win"},

                { "CheatersClubTappedACharacter100TimesDescription", "Tap a cheater 100 times."},

                { "CheatersClubInstalled1GadgetsTitle", "Boost me up, Joseph!"},

                { "CheatersClubInstalled1GadgetsDescription", "Set up a gadget."},

                { "CheatersClubFilledEverySlotWithAGadgetTitle", "That should do it!"},

                { "CheatersClubFilledEverySlotWithAGadgetDescription", "Set up a gadget in every gadget slot."},

                { "CheatersClubBuilt1GagdetsTitle", "Crafty"},

                { "CheatersClubBuilt1GagdetsDescription", "Craft 1 gadget."},

                { "CheatersClubBuilt5GagdetsTitle", "Craftician"},

                { "CheatersClubBuilt5GagdetsDescription", "Craft 5 gadget."},

                { "CheatersClubBuilt10GagdetsTitle", "Gadgeteer"},

                { "CheatersClubBuilt10GagdetsDescription", "Craft 10 gadget."},

                { "CheatersClubReplayed1MissionsInTheDiaryTitle", "Let\'s do this again!"},

                { "CheatersClubReplayed1MissionsInTheDiaryDescription", "Replay one of your exams from the mission diary."},

                { "CheatersClubImprovedTheScoreOfAMissionInTheDiaryTitle", "Easy to learn, hard to master"},

                { "CheatersClubImprovedTheScoreOfAMissionInTheDiaryDescription", "Improve your grade by replaying an exam in the diary."},

                { "CheatersClubReplayedACutsceneInTheDiaryTitle", "Reruns are fun"},

                { "CheatersClubReplayedACutsceneInTheDiaryDescription", "Watch a cutscene again."},

                { "CheatersClubEnteredTheClub15TimesTitle", "Come in and find out"},

                { "CheatersClubEnteredTheClub15TimesDescription", "Enter the clubroom 15 times."},

                { "CheatersClubPlayed5TrainingsMissionsTitle", "Skill comes with practice"},

                { "CheatersClubPlayed5TrainingsMissionsDescription", "Use the training area 5 times."},

                { "GameProgressCompletedTheTutorialTitle", "First Steps"},

                { "GameProgressCompletedTheTutorialDescription", "Complete the tutorial."},

                { "GameProgressCompletedChapter1Title", "Helping the brainless"},

                { "GameProgressCompletedChapter1Description", "Complete Chapter 1 \"The Beginning\"."},

                { "GameProgressCompletedChapter2Title", "The Clubroom"},

                { "GameProgressCompletedChapter2Description", "Complete Chapter 2 \"The Cheater\'s Club\"."},

                { "GameProgressCompletedChapter3Title", "Busted"},

                { "GameProgressCompletedChapter3Description", "Complete Chapter 3 \"A Force of Good\"."},

                { "GameProgressCompletedChapter4Title", "Nothing can stop us"},

                { "GameProgressCompletedChapter4Description", "Complete Chapter 4 \"It\'s getting tough\"."},

                { "GameProgressCompletedChapter5Title", "Time for revenge"},

                { "GameProgressCompletedChapter5Description", "Complete Chapter 5 \"The Final Exams\"."},

                { "GameProgressCompletedAllMissionsInChapter2WithGradeATitle", "A-Grade"},

                { "GameProgressCompletedAllMissionsInChapter2WithGradeADescription", "Complete all exams from chapter 2 with at least grade A."},

                { "GameProgressCompletedAllMissionsInChapter3WithGradeATitle", "Performance is Bliss"},

                { "GameProgressCompletedAllMissionsInChapter3WithGradeADescription", "Complete all exams from episode 3 with at least grade A."},

                { "GameProgressCompletedAllMissionsInChapter4WithGradeATitle", "Nobody can stop us!"},

                { "GameProgressCompletedAllMissionsInChapter4WithGradeADescription", "Complete all exams from episode 4 with at least grade A."},

                { "GameProgressCompletedAllMissionsInChapter5WithGradeATitle", "An A in cheating"},

                { "GameProgressCompletedAllMissionsInChapter5WithGradeADescription", "Complete all exams from episode 5 with at least grade A."},

                { "GameProgressCompletedTheGameTitle", "Finisher"},

                { "GameProgressCompletedTheGameDescription", "Finish the game."},

                { "GameProgressCompletedTheGameWithEnding1Title", "The Cheater\'s Club!"},

                { "GameProgressCompletedTheGameWithEnding1Description", "Finish the game with grade A+."},

                { "GameProgressCompletedTheGameWithEnding2Title", "Not Bad!"},

                { "GameProgressCompletedTheGameWithEnding2Description", "Finish the game with grade A."},

                { "GameProgressCompletedTheGameWithEnding3Title", "Half-assed!"},

                { "GameProgressCompletedTheGameWithEnding3Description", "Finish the game with grade B or C."},

                { "GameProgressEarned10000DollarsTitle", "Show me the money!"},

                { "GameProgressEarned10000DollarsDescription", "Earn 10.000 dollars."},

                { "GameProgressOneCharacterReachedLevel2Title", "Level me up!"},

                { "GameProgressOneCharacterReachedLevel2Description", "One of your Cheaters reached level 2."},

                { "GameProgressGetCharacterNerdToLevel5Title", "Nerds united"},

                { "GameProgressGetCharacterNerdToLevel5Description", "Neville reached level 3."},

                { "GameProgressGetCharacterCheerleaderToLevel5Title", "Cheer me on"},

                { "GameProgressGetCharacterCheerleaderToLevel5Description", "Ashley reached level 3."},

                { "GameProgressGetCharacterJockToLevel5Title", "Distractor!"},

                { "GameProgressGetCharacterJockToLevel5Description", "Brett reached level 3."},

                { "GameProgressGetJosephToLevel3Title", "If there was a problem, Yo, I\'ll solve it"},

                { "GameProgressGetJosephToLevel3Description", "Joseph reached level 3."},

                { "MissionsDistractedATeacher5TimesDuringAMissionTitle", "Three-headed monkey!"},

                { "MissionsDistractedATeacher5TimesDuringAMissionDescription", "Distract a teacher 10 times during exams."},

                { "MissionsDistractedATeacher10TimesDuringAMissionTitle", "Punked!"},

                { "MissionsDistractedATeacher10TimesDuringAMissionDescription", "Distract a teacher 25 times during exams."},

                { "MissionsDistractedATeacherPet5TimesDuringAMissionTitle", "Behind you!"},

                { "MissionsDistractedATeacherPet5TimesDuringAMissionDescription", "Distract a teacher\'s pet 10 times during exams."},

                { "MissionsDistractedATeacherPet10TimesDuringAMissionTitle", "Hey! Over here!"},

                { "MissionsDistractedATeacherPet10TimesDuringAMissionDescription", "Distract a teacher\'s pet 25 times during exams."},

                { "MissionsDistractTwoOpponentsSimultaneouslyTitle", "Mass Distraction"},

                { "MissionsDistractTwoOpponentsSimultaneouslyDescription", "Distract 2 opponents simultaneously."},

                { "MissionsCompletedAMissionWithoutDistractingAnOpponentTitle", "Who needs distraction?"},

                { "MissionsCompletedAMissionWithoutDistractingAnOpponentDescription", "Master an exam without distracting an opponent."},

                { "MissionsCompletedAMissionWithoutDistractingATeacherPetTitle", "Just ignore them"},

                { "MissionsCompletedAMissionWithoutDistractingATeacherPetDescription", "Master an exam without distracting a teacher\'s pet."},

                { "MissionsCompletedAMissionWithoutDistractingTheTeacherTitle", "Ignorance"},

                { "MissionsCompletedAMissionWithoutDistractingTheTeacherDescription", "Master an exam without distracting a teacher."},

                { "MissionsCompletedAMissionWithoutLeavingYourDesksTitle", "Keep on sitting"},

                { "MissionsCompletedAMissionWithoutLeavingYourDesksDescription", "Master an exam without leaving your desks."},

                { "MissionsCompletedAMissionWithinTheLastTenSecondsTitle", "That was close!"},

                { "MissionsCompletedAMissionWithinTheLastTenSecondsDescription", "Master an exam within the last 10 seconds."},

                { "MissionsCompletedAMissionWithinHalfTheTimeLimitTitle", "Speed is the key"},

                { "MissionsCompletedAMissionWithinHalfTheTimeLimitDescription", "Master an exam within half the time limit."},

                { "MissionsCompletedAMissionWithoutGettingDetentionPointsTitle", "Catch me if you can!"},

                { "MissionsCompletedAMissionWithoutGettingDetentionPointsDescription", "Master an exam without getting caught."},

                { "MissionsCompleted5MissionsInBiologyRoomTitle", "Biologist"},

                { "MissionsCompleted5MissionsInBiologyRoomDescription", "Master 5 biology exams."},

                { "MissionsCompleted5MissionsInHistoryRoomTitle", "Historian"},

                { "MissionsCompleted5MissionsInHistoryRoomDescription", "Master 5 history exams."},

                { "MissionsCompleted5MissionsInMathsRoomTitle", "Mathematician"},

                { "MissionsCompleted5MissionsInMathsRoomDescription", "Master 5 mathematics exams."},

                { "MissionsCompleted5MissionsInMusicRoomTitle", "Musician"},

                { "MissionsCompleted5MissionsInMusicRoomDescription", "Master 5 music exams."},

                { "MissionsCompleted5MissionsInPhysicsRoomTitle", "Physicist"},

                { "MissionsCompleted5MissionsInPhysicsRoomDescription", "Master 5 physics exams."},

                { "MissionsCompleted5MissionsTitle", "Bring it on!"},

                { "MissionsCompleted5MissionsDescription", "Master 10 exams."},

                { "MissionsCompleted10MissionsTitle", "Come get some!"},

                { "MissionsCompleted10MissionsDescription", "Master 20 exams."},

                { "MissionsCompleted20MissionsTitle", "Nobody can stop me"},

                { "MissionsCompleted20MissionsDescription", "Master 50 exams."},

                { "MissionsCompleted1MissionsWithGradeAPlusTitle", "Piece of cake"},

                { "MissionsCompleted1MissionsWithGradeAPlusDescription", "Master 3 exams with grade A+."},

                { "MissionsCompleted10MissionsWithGradeAPlusTitle", "Grade Buster"},

                { "MissionsCompleted10MissionsWithGradeAPlusDescription", "Master 10 exams with grade A+."},

                { "MissionsUsedASkill20TimesTitle", "You really like that skill"},

                { "MissionsUsedASkill20TimesDescription", "Use one of your skills 20 times."},

                 { "MissionsUsedSpecialAbility10TimesTitle", "Go Joseph!"},

                { "MissionsUsedSpecialAbility10TimesDescription", "Use one of Joseph\'s skills 20 times."},

                { "MissionsCharmedEveryNeutralPupilInTheClassroomTitle", "Charming Queen"},

                { "MissionsCharmedEveryNeutralPupilInTheClassroomDescription", "Persuade all students in the classroom."},

                { "MissionsBuildADistributionLinkWithAtLeast3PupilsTitle", "Pure Linkage!"},

                { "MissionsBuildADistributionLinkWithAtLeast3PupilsDescription", "Pass notes with at least 4 students participating."},

                { "MissionsKeepATeacherPetFromActivatingForTheWholeMissionTitle", "YOU! Stay down!"},

                { "MissionsKeepATeacherPetFromActivatingForTheWholeMissionDescription", "Keep a teacher\'s pet quiet during the whole exam."},

                { "MissionsUseTwoDifferentSkillsToCopyFromOtherPupilsDuringAMissionTitle", "Copy-Mania"},

                { "MissionsUseTwoDifferentSkillsToCopyFromOtherPupilsDuringAMissionDescription", "Copy answers using both equipped skills."},

                { "MissionsUseTwoDifferentSkillsToCharmOtherPupilsDuringAMissionTitle", "Why can\'t we be friends?"},

                { "MissionsUseTwoDifferentSkillsToCharmOtherPupilsDuringAMissionDescription", "Persuade students using both equipped skills."},

                { "MissionsUseTwoDifferentSkillsToDistractOpponentsDuringAMissionTitle", "Distraction, Perfection"},

                { "MissionsUseTwoDifferentSkillsToDistractOpponentsDuringAMissionDescription", "Distract opponents using both equipped skills."},

                { "MissionsCompleted5MissionsAgainstTeacherMrDistractedTitle", "Us vs. Sloan"},

                { "MissionsCompleted5MissionsAgainstTeacherMrDistractedDescription", "Master 5 exams against Mr. Sloan."},

                { "MissionsCompleted5MissionsAgainstTeacherMrsWatchdogTitle", "Us vs. Strickler"},

                { "MissionsCompleted5MissionsAgainstTeacherMrsWatchdogDescription", "Master 5 exams against Mrs. Strickler."},

                { "MissionsCompleted5MissionsAgainstTeacherMissLovebottomTitle", "Us vs. Miss Goodheart"},

                { "MissionsCompleted5MissionsAgainstTeacherMissLovebottomDescription", "Master 5 exams against Miss Goodheart."},

                { "MissionsCompleted5MissionsAgainstTeacherMrTeachstructorTitle", "Us vs. Mr. Jackson"},

                { "MissionsCompleted5MissionsAgainstTeacherMrTeachstructorDescription", "Master 5 exams against Mr. Jackson."},

                { "MissionsCompleted5MissionsAgainstTeacherMrHeadmasterTitle", "Us vs. Mr. Cunningham"},

                { "MissionsCompleted5MissionsAgainstTeacherMrHeadmasterDescription", "Master 5 exams against Mr. Cunningham."},

                { "MissionsReplayedAMission3TimesTitle", "Third time\'s a charm"},

                { "MissionsReplayedAMission3TimesDescription", "Replay a mission at least 3 times."},

                { "MissionsUseGadgetDuringMissionTitle", "Gadget Time"},

                { "MissionsUseGadgetDuringMissionDescription", "Use a gadget during an exam."},

                { "ResourceGathered100ResourcesTitle", "The Collector"},

                { "ResourceGathered100ResourcesDescription", "Collect 200 resources."},

                { "ResourceGathered50SpecialResourcesTitle", "If it\'s special ... I like it!"},

                { "ResourceGathered50SpecialResourcesDescription", "Collect 10 special resources."},

                { "ResourceCompleted5MissionOffersTitle", "You really want that!"},

                { "ResourceCompleted5MissionOffersDescription", "Master 5 exams in exchange for resources."},

                { "ResourcePurchasedResourcesTitle", "Shopping Time"},

                { "ResourcePurchasedResourcesDescription", "Purchase resources in the shop."},

                { "OtherWatchedTheCreditsTitle", "You guys did that?"},

                { "OtherWatchedTheCreditsDescription", "Watch the credits."},

                { "OtherSharedAMissionOnSocialMediaTitle", "Socializer"},

                { "OtherSharedAMissionOnSocialMediaDescription", "Share an exam result on facebook."},

                { "OtherLikedTheGameOnSocialMediaTitle", "Likable"},

                { "OtherLikedTheGameOnSocialMediaDescription", "Like the game on facebook."},

                { "OtherRatedTheGameInTheAppStoreTitle", "Game Rater"},

                { "OtherRatedTheGameInTheAppStoreDescription", "Rate the game in the app store."},

            }

        },
        {

            "App", new Dictionary<string, string>

            {

                { "RateTitle", "Rate Cheats 4 Hire"},

                { "RateMessage", "If you enjoy Cheats 4 Hire, would you mind taking a moment to rate it? It will not take more than a minute. Thanks for your support!"},

                { "RateCancelButton", "No, thanks"},

                { "RateReminderButton", "Remind me later"},

                { "RateButton", "Rate it now"}

            }

        },
        {

            "Characters", new Dictionary<string, string>
            {

                {"Cheerleader" , "Ashley"},

                {"CheerleaderSubName" , "The Cheerleader"},

                {"Janitor" , "Joseph"},

                {"Jock" , "Brett"},

                {"JockSubName" , "The Jock"},

                {"Nerd" , "Neville"},

                {"NerdSubName" , "The Nerd"},

                {"TeacherDistracted" , "Mr. Sloan"},

                {"TeachersDistracted" , "Mr. Sloan\'s"},

                {"TeacherWatchdog" , "Mrs. Strickler"},

                {"TeachersWatchdog" , "Mrs. Strickler\'s"},

                {"TeacherLovebottom" , "Ms. Goodheart"},

                {"TeachersLovebottom" , "Ms. Goodheart\'s"},

                {"TeacherDrillInstructor" , "Mr. Jackson"},

                {"TeachersDrillInstructor" , "Mr. Jackson\'s"},

                {"TeacherHeadmaster" , "Mr. Cunningham"},

                {"TeachersHeadmaster" , "Mr. Cunningham\'s"},

                {"Employer01" , "Ray"},

                {"Employer02" , "Jamie"}

            }

        },

        {

            "Classroom", new Dictionary<string, string>
            {
                {"Test" , "test"},

                {"ClassroomStartMission" , "Start"},

                {"PlacementDone" , "Ready!"},

                {"SkillselectionDone" , "Let\'s Go!"},

                {"PlacementStartText" , "Take your seats!"},

                {"GadgetSelection" , "Gadget Selection"},

                {"GadgetSelectionDragAndDrop" , "Drag and drop to change gadget"},

                {"SkillSelection" , "Skill Selection"},

                {"SkillSelectionDragAndDrop" , "Drag and drop to change skill"}

              }
        },
        {

            "Confirm", new Dictionary<string, string>

            {
                {"ResetAllTropySpotsTitle" , "Reset all trophy spots"},

                {"ResetAllTropySpotsText" , "Do you really want to reset all trophy spots?" },

                {"StartNewGameTitle" , "Start New Game"},

                {"StartNewGameText" , "Do you really want to start a new game? Your progress will be lost!"},

                {"PracticeMissionTitle" , "Practice Exam"},

                { "PracticeMissionText" , @"
				- Practice your skills in a safe environment
				
				- Joseph acts as the teacher"
                },
                {"TubeMailMissionTitle" , "Confirmation"},

                { "TubeMailMissionText" , @"You have already accepted another offer. Changing the offer will discard the last one.
				
				Do you want to accept this offer?"
                },
                { "DiaryClubUpgradeTitle" , "Confirmation"},

                { "DiaryClubUpgradeText" , @"Do you want to upgrade the clubroom?
				
				+ additional gadget slot
				+ additional upgrades for research console
				+ additional upgrades for workbench"
                },
                { "WorkbenchUpgradeTitle" , "Confirmation"},

                { "WorkbenchUpgradeText" , @"Do you want to upgrade the workbench?
				
				+ access to additional gadgets"
                },
                { "ResetAllGadgetSpotsTitle" , "Confirmation"},

                { "ResetAllGadgetSpotsText" , "Do you really want to reset all gadgets?"},

                { "DebriefingFacebookShareTitle" , "Facebook Share"},

                { "DebriefingFacebookShareText" , "Do you really want to share your debriefing on facebook?"},

                { "CheatersClubFacebookShareTitle" , "Facebook Share"},

                { "CheatersClubFacebookShareText" , "Do you really want to share your Cheater\'s Club on facebook?"},

                { "AchievementFacebookShareTitle" , "Facebook Share"},

                { "AchievementFacebookShareText" , "Do you really want to share your Achievement on facebook?"},

                { "ChapterSummaryFacebookShareTitle" , "Facebook Share"},

                { "ChapterSummaryFacebookShareText" , "Do you really want to share your episode summary on facebook?"},

                { "GadgetWorkBenchMoneyErrorTitle" , "Error"},

                { "GadgetWorkBenchMoneyErrorText" , @"You don't have enough money to upgrade the Workbench.
				
				Earn more money by helping students to pass their tests."
                },
                { "GadgetWorkBenchCheatersClubLevelErrorTitle" , "Error"},

                { "GadgetWorkBenchCheatersClubLevelErrorText" , @"The level of the clubroom is too low.
				
				Upgrade the clubroom at Joseph's desk first!"
                },
                { "StartNextChapterTitle" , "Next Episode"},

                { "StartNextChapterText" , "Do you really want to go to the next Episode?"},

                { "NoGadgetsAvailableTitle" , "Sorry!"},

                { "NoGadgetsAvailableText" , @"You have no compatible gadgets to install right now.
				
				Craft gadgets at the Workbench." 
                },
                { "TubeMailNoOffersTitle" , "Sorry!"},

                { "TubeMailNoOffersText" , "There are no offers available at the moment! Please come back later."},

                { "TubeMailNewMissionTitle" , "New Mission"},

                { "TubeMailNewMissionText" , "There is a new exam available on the highschool map. Go and check it out!"},

                { "Accept" , "Go ahead!"},

                { "Decline" , "Better not"},

                { "Alright" , "Alright"}

            }

        },

        {

            "Cutscenes", new Dictionary<string, string>

            {
                { "ComicCutscene01" , "The cheating begins"},

                { "ComicCutscene02" , "Suspicion grows"},

                { "ComicCutscene03" , "Busted!"},

                { "ComicCutscene04" , "A new enemy"},

                { "ComicCutscene05" , "The unknown future"},

                { "ComicCutscene06" , "See you next year"},

                { "ComicCutscene07" , "Comprehensive Victory"},

                { "ComicCutscene01Panel01Bubble01" , "Well guys ... \n\t\t\t\t\tI hope everyone is ready."},

                { "ComicCutscene01Panel01Bubble02" , "Ready when you are, Joseph!"},

                { "ComicCutscene01Panel02Bubble01" , "Poor Carl asked us to help him with his music test. The teacher is…let me see…Mr. Sloan!"},

                { "ComicCutscene01Panel03Bubble01" , "Mr. Sloan? He is SO easily distracted."},

                { "ComicCutscene01Panel03Bubble02" , "HA ...\n\t\t\t\t\tthis is gonna be a \n\t\t\t\t\tpiece of cake!"},

                { "ComicCutscene02Panel01Bubble01" , "Only TWO fails in the last FIVE tests? This can\'t be! If I don\'t achieve to get at least twice as many students to fail, I will never be able to close this wretched school!"},

                { "ComicCutscene02Panel02Bubble01" , "Something is fishy here...so much of it I can tell. But I will make my money and NOBODY will stop me!"},

                { "ComicCutscene03Panel01Bubble01" , "Trust me! These guys are AWESOME! They will help us!"},

                { "ComicCutscene03Panel01Bubble02" , "I hope you\'re right. I can learn as much as I want and yet fail at physics!"},

                { "ComicCutscene03Panel01Bubble03" , "So it\'s physics again? Oh man...I HATE cheating with Mrs. Strickler around."},

                { "ComicCutscene03Panel01Bubble04" , "...she\'s a TOUGH one!"},

                { "ComicCutscene03Panel03Bubble01" , "What\'s this?"},

                { "ComicCutscene03Panel05Bubble01" , "???"},

                { "ComicCutscene03Panel06Bubble01" , "HEY...what are you guys doing down here?"},

                { "ComicCutscene03Panel06Bubble02" , "We are SO screwed!"},

                { "ComicCutscene03Panel06Bubble03" , "Miss Goodheart...let me explain!"},

                { "ComicCutscene03Panel07Bubble01" , "ENOUGH! I know EXACTLY what you guys are doing! Actually, the whole school seems to know! You´re helping students CHEAT to pass any exam they need to."},

                { "ComicCutscene03Panel07Bubble02" , "Well...UUUUHHHMM...it\'s not like that...it´s..."},

                { "ComicCutscene03Panel07Bubble03" , "It´s...PERFECT!"},

                { "ComicCutscene03Panel08Bubble01" , "Yeah, it´s..."},

                { "ComicCutscene03Panel08Bubble02" , "...HUH?"},

                { "ComicCutscene03Panel09Bubble01" , "Mr. Cunningham wants as many students as possible to FAIL the exams! Cause if enough students fail he can get this public school CLOSED and reopen a private school!"},

                { "ComicCutscene03Panel09Bubble02" , "But why should he?"},

                { "ComicCutscene03Panel09Bubble03" , "It\'s all about the money! Do you know how much money he can make as principal of a private school?!?"},

                { "ComicCutscene03Panel10Bubble01" , "But together we can STOP him! Do we have a deal?"},

                { "ComicCutscene03Panel10Bubble02" , "Wait...what...?"},

                { "ComicCutscene03Panel11Bubble01" , "Deal???"},

                { "ComicCutscene03Panel11Bubble02" , "DEAL!!!"},

                { "ComicCutscene04Panel01Bubble01" , "I asked you to come because we are encountering serious problems lately. It seems like our exams are manipulated! Not enough students are failing! I think you are aware of how much this threatens our plan. I want you to get RID of that problem!"},

                { "ComicCutscene04Panel02Bubble01" , "Don’t worry, Mr. Cunningham. I\'ll get rid of those cheaters in NO time!"},

                { "ComicCutscene05Panel01Bubble01" , "Thank you Mr. J! We couldn´t have done this without your help!"},

                { "ComicCutscene05Panel01Bubble02" , "Ashley is right...thank you!"},

                { "ComicCutscene05Panel01Bubble03" , "Yeah...but what are you going to do now?"},

                { "ComicCutscene05Panel01Bubble04" , "Well...I don´t know yet. I think I am done with school for good. Let´s see what the future holds."},

                { "ComicCutscene06Panel01Bubble01" , "Thank you Mr. J! We couldn´t have done this without your help!"},

                { "ComicCutscene06Panel01Bubble02" , "Ashley is right...thank you!"},

                { "ComicCutscene06Panel01Bubble03" , "Yeah...like she said. You are the man!"},

                { "ComicCutscene06Panel01Bubble04" , "Oh come on guys. You did all the work so be proud of yourself! Oh...it\'s so late already. I have to leave now...see you around!"},

                { "ComicCutscene06Panel02Bubble01" , "Good to see you, how have you been doing?"},

                { "ComicCutscene06Panel02Bubble02" , "I am fine...I still can´t believe what happened. The principal was really willing to close the school...I always thought we were there to help the children!"},

                { "ComicCutscene06Panel02Bubble03" , "Hey, don´t blame yourself! It was him who did all of this not you, so don´t worry...okay?"},

                { "ComicCutscene06Panel02Bubble04" , "I guess you are right...what are you going to do now?"},

                { "ComicCutscene06Panel02Bubble05" , "Well...I thought I should stay at school as the janitor. Who knows...maybe I will be needed one more time?"},

                { "ComicCutscene07Panel01Bubble01" , "Thank you Mr. J! We couldn´t have done this without your help!"},

                { "ComicCutscene07Panel01Bubble02" , "Ashley is right...thank you!"},

                { "ComicCutscene07Panel01Bubble03" , "Yeah...like she said. You are the man!"},

                { "ComicCutscene07Panel01Bubble04" , "Oh come on guys. You did all the work so be proud of yourself! Oh...it\'s so late already. I have to leave now...see you around!"},

                { "ComicCutscene07Panel02Bubble01" , "So...any news about the principal?"},

                { "ComicCutscene07Panel02Bubble02" , "It seems like there will be a commission investigating the events that happened this school year."},

                { "ComicCutscene07Panel02Bubble03" , "Hm...will he get punished for what he did?"},

                { "ComicCutscene07Panel02Bubble04" , "I don´t know...it will be hard to prove that he really tried to get the school shut down."},

                { "ComicCutscene07Panel02Bubble05" , "Well...I guess I\'ll have to stick around a bit longer to see how that turns out. I am going to be ready if he tries something again."},

                { "ComicCutscene07Panel02Bubble06" , "THAT\'S THE SPIRIT!"},

                { "ComicCutscene07Panel03Bubble01" , "All right, all right Joseph! That is indeed VERY interesting!"}

            }

        },

        {

            "EffectText", new Dictionary<string, string>

            {

                {"Hit" , "HIT"},

                {"Caught", "Busted"},

                {"Ready" , "Ready!"},

                {"Go" , "Go!"},

                {"Yes" , "Yes?"},

                {"Sorry", "Sorry!"},

                {"Help", "Help!"}

            }

        },

        {

            "Gadgets", new Dictionary<string, string>

            {

                { "XPFactorName", "Experience" },

                { "XPFactorText", @"Increased XP reward for passed exams. Gadget loses one charge after each played exam. Doesn't stack with similar effects.
				
				Gadget has to be installed at the desk."

                },

                { "FatCatName", "Fat Cat" },

                { "FatCatText", @"Increased money reward for passed exams. Gadget loses one charge after each played exam. Doesn't stack with similar effects.
				
				Gadget has to be installed at the desk."

                },

                { "JackpotBabyName", "Jackpot Baby!" },

                { "JackpotBabyText", @"Increased XP and money reward for passed exams. Gadget loses one charge after each played exam. Doesn't stack with similar effects.
				
				Gadget has to be installed at the desk."

                },

                { "WalkspeedAcceleratorNerdName", "Run Neville! Run!" },

                {"WalkspeedAcceleratorNerdText", @"Increased walk speed for the NERD. Gadget loses one charge after each played exam. Doesn't stack with similar effects.
				
				Gadget has to be installed at the desk."

                },

                {"WalkspeedAcceleratorJockName", "Run Brett! Run!" },

                {"WalkspeedAcceleratorJockText", @"Increased walk speed for the JOCK. Gadget loses one charge after each played exam. Doesn't stack with similar effects.
				
				Gadget has to be installed at the desk."

                },

                {"WalkspeedAcceleratorCheerleaderName", "Run Ashley! Run!" },

                {"WalkspeedAcceleratorCheerleaderText", @"Increased walk speed for the CHEERLEADER. Gadget loses one charge after each played exam. Doesn't stack with similar effects.
				
				Gadget has to be installed at the desk."

                },

                {"WalkspeedAcceleratorAllName", "Run Team! Run!" },

                {"WalkspeedAcceleratorAllText", @"Increased walk speed for the whole TEAM. Gadget loses one charge after each played exam. Doesn't stack with similar effects.
				
				Gadget has to be installed at the desk."

                },
                {"ConstructionDiscountName", "Construction Discount" },

                {"ConstructionDiscountText", @"Cheaper Clubroom upgrades. Gadget loses one charge after each upgrade.
				
				Gadget has to be installed at the desk."

                },

                {"WorkbenchDiscountName", "Workbench Discount" },

                {"WorkbenchDiscountText", @"Cheaper Workbench upgrades. Gadget loses one charge after each upgrade.
				
				Gadget has to be installed at the desk."

                },

                {"ResearchlabDiscountName", "Research Discount" },

                {"ResearchlabDiscountText", @"Cheaper Research Console upgrades. Gadget loses one charge after each upgrade.
				
				Gadget has to be installed at the desk."

                },

                {"DontBeHastyName", "Don\'t Be Hasty!" },

                {"DontBeHastyText", @"Teachers move slower during exams. Gadget loses one charge after each usage.
				
				Gadget can be used during exams."

                },

                {"UnveilerName", "Revealer" },

                {"UnveilerText", @"The path of the teacher is revealed before an exam. Gadget loses one charge after each played exam.
				
				Gadget can be used during exams."

                },

                {"OvertimeName", "Overtime" },

                {"OvertimeText", @"Mission timer is paused for 15s with every usage. Gadget loses one charge after each usage.
				
				Gadget can be used during exams."

                },

                {"UndoDetectionName", "Undo-Detection" },

                {"UndoDetectionText", @"One detection is withdrawn. Gadget loses one charge after each usage.
				
				Gadget can be used during exams."

                },

                {"DLinkAcceleratorName", "No-Look-Pass" },

                {"DLinkAcceleratorText", @"Increased speed when passing notes. Gadget loses one charge after each usage.
				
				Gadget can be used during exams." 

                }

            }

        },

        {

            "IngameCutscenes", new Dictionary<string, string>
            {
                { "CheatersClubCutscene01Janitor01" , "I thought we might need some place to improve our cheating."},

                { "CheatersClubCutscene01Janitor02" , "And I have just the right thing!"},

                { "CheatersClubCutscene01Janitor03" , "Welcome, to the Cheater\'s Club!"},

                { "CheatersClubCutscene01Cheerleader01" , "Oh my god! Guys! Look at THIS!"},

                { "CheatersClubCutscene01Jock01" , "BOAH! This is just SO awesome!"},

                { "CheatersClubCutscene01Nerd01" , "YEAH! SHINY!"},

                { "CheatersClubCutscene02Janitor01" , "This is our RESEARCH CONSOLE."},

                { "CheatersClubCutscene02Janitor02" , "It´s used to LEARN or upgrade new cheat SKILLS."},

                { "CheatersClubCutscene02Janitor03" , "We need SKILLPOINTS for that which we can earn by doing missions."},

                { "CheatersClubCutscene02Janitor04" , "The WORKBENCH is used to CRAFT powerful GADGETS to help us in our missions."},

                { "CheatersClubCutscene02Janitor05" , "This is my DESK. I\'m keeping a DIARY there."},

                { "CheatersClubCutscene02Janitor06" , "We can REPLAY missions and improve our results here."},

                { "CheatersClubCutscene02Janitor07" , "And the gadgets we craft at the workbench can be INSTALLED here."},

                { "CheatersClubCutscene02Janitor08" , "Here we have a special TRAINING AREA."},

                { "CheatersClubCutscene02Janitor09" , "We can PRACTICE our skills and teamwork here."},

                { "CheatersClubCutscene02Jock01" , "Skill comes with practice! That\'s what my football coach always preaches."},

                { "CheatersClubCutscene02Cheerleader01" , "Amazing Joseph! All of that is just amazing!"},

                { "CheatersClubCutscene02Nerd01" , "A secret lair, just for us! We\'re like…Super Heroes!"},

                { "CheatersClubCutscene03Janitor01" , "And finally here´s a TUBE MAIL system I have installed down here."},

                { "CheatersClubCutscene03Janitor02" , "Fellow students can offer us RESOURCES we need to craft gadgets."},

                { "CheatersClubCutscene03Janitor03" , "That´s all for now, but I have one last advice."},

                { "CheatersClubCutscene03Janitor04" , "If you want to CHECK our current STATUS, TAP on one of us while we are in the clubroom."},

                { "CheatersClubCutscene04Nerd01" , "What is all that Joseph? "},

                { "CheatersClubCutscene04Nerd02" , "And THAT? This is SO cool!"},

                { "CheatersClubCutscene04Janitor01" , "Slow down Neville! I'll explain everything to you."},

                { "CheatersClubCutscene04Janitor02" , "The Cheater\'s Club will BOOST our cheating in no time!"},

                { "CheatersClubCutscene05Lovebottom01" , "We´re doing great Joseph, aren´t we?"},

                { "CheatersClubCutscene05Lovebottom02" , "Helping those students...this is SO exciting!"},

                { "CheatersClubCutscene05Lovebottom03" , "I know, I know, but I..."},

                { "CheatersClubCutscene05Lovebottom04" , "Heard what?!?"},

                { "CheatersClubCutscene05Janitor01" , "It\'s looking very promising, yes. But the school year isn\'t over yet!"},

                { "CheatersClubCutscene05Janitor02" , "What´s wrong Neville? Calm down!"},

                { "CheatersClubCutscene05Janitor03" , "I have a bad feeling about this..."},

                { "CheatersClubCutscene05Nerd01" , "JOSEPH, JOSEPH! Have you heard?!?"},

                { "CheatersClubCutscene05Nerd02" , "There\'s a new badass teacher coming to our school!"},

                { "IngameCutscene01Janitor01" , "What is it?"},

                { "IngameCutscene01Janitor02" , "Well...you're not the first cheaters at this school..."},

                { "IngameCutscene01Janitor03" , "Back then me and my buddies rocked school until...something went wrong."},

                { "IngameCutscene01Janitor04" , "I was copying answers...when one of my \"buddies\" let me down."},

                { "IngameCutscene01Janitor05" , "And that was the end for my highschool career..."},

                { "IngameCutscene01Janitor06" , "That little traitor just wanted to save his own hide..."},

                { "IngameCutscene01Janitor07" , "And guess what? That traitor is my boss now!"},

                { "IngameCutscene01Janitor08" , "Exactly...but sometimes you have to swallow the bitter pill..."},

                { "IngameCutscene01Janitor09" , "True story! He won't stand a chance against the four of us!"},

                { "IngameCutscene01Cheerleader01" , "Joseph, can we ask you something?"},

                { "IngameCutscene01Cheerleader02" , "Don't get this wrong...but why are you doing all of this?"},

                { "IngameCutscene01Cheerleader03" , "I've never liked him anyway!"},

                { "IngameCutscene01Jock01" , "What an a-hole!"},

                { "IngameCutscene01Jock02" , "WHAT??? Mr. Cunningham...the PRINCIPAL???"},

                { "IngameCutscene01Nerd01" , "So...you're out for revenge?"},

                { "IngameCutscene02Nerd01" , "That was close!!! I thought we'd get busted any second."},

                { "IngameCutscene02Cheerleader01" , "Pheeew! Next time we won´t be so lucky."},

                { "IngameCutscene02Jock01" , "Come on guys! We can do this! Joseph?"},

                { "IngameCutscene02Janitor01" , "I'd hoped to have more time to prepare…follow me! I want to show you something!"},

                { "IngameCutscene03NeutralPupil-669124_01" , "How did you pass the last math test??? That was tough as hell!?!"},

                { "IngameCutscene03NeutralPupil-669124_02" , "You mean those cheating pros?"},

                { "IngameCutscene03NeutralPupil-669124_03" , "COOL! How did you contact them?"},

                { "IngameCutscene03NeutralPupil-670084_01" , "Have you ever heard of the \"Cheater's Club\"?"},

                { "IngameCutscene03NeutralPupil-670084_02" , "Yep. Those guys really saved my butt!"},

                { "IngameCutscene03NeutralPupil-670084_03" , "Psst! Not here. I´ll tell you later."},

                { "IngameCutscene03Lovebottom01" , "What was that?!? A \"CHEATER'S CLUB\"?"},

                { "IngameCutscene04Lovebottom01" , "Mr. Jackson! Could you PLEASE stop pacing about?"},

                { "IngameCutscene04Lovebottom02" , "Just tell me what you want!"},

                { "IngameCutscene04Lovebottom03" , "I have NO idea what you're talking about…"},

                { "IngameCutscene04Lovebottom04" , "This is ridiculous! You can't proof ANY of you're accusations!"},

                { "IngameCutscene04DrillInstructor01" , "Don't try to fool me!"},

                { "IngameCutscene04DrillInstructor02" , "I kept an eye on you and I know EXACTLY what you're up to!"},

                { "IngameCutscene04DrillInstructor03" , "You're not supporting our goal! You're exams are WAY too easy!"},

                { "IngameCutscene04DrillInstructor04" , "You might even be collaborating with this \"Cheater's Club\"!"},

                { "IngameCutscene04DrillInstructor05" , "Don't worry … I'll find some proof!"},

                { "IngameCutscene04DrillInstructor06" , "I can tell when someone is hiding something!"},

                { "IngameCutscene04DrillInstructor07" , "I'll keep an eye on you!"},

                { "IngameCutscene05Janitor01" , "Miss Goodheart, can I ask you something?"},

                { "IngameCutscene05Janitor02" , "Why are you helping us?"},

                { "IngameCutscene05Janitor03" , "I mean, you're help is very much appreciated, but..."},

                { "IngameCutscene05Janitor04" , "...if you get caught..."},

                { "IngameCutscene05Janitor05" , "You can´t change the world on your own...trust me, I know what I'm talking about!"},

                { "IngameCutscene05Janitor06" , "You mean WE have a chance to help the students."},

                { "IngameCutscene05Lovebottom01" , "Sure! What's on your mind?"},

                { "IngameCutscene05Lovebottom02" , "Well...as a teacher I am responsible for my kids."},

                { "IngameCutscene05Lovebottom03" , "I have to ensure they get a perspective in life."},

                { "IngameCutscene05Lovebottom04" , "So once I realized what the principal is planning I was devasted!"},

                { "IngameCutscene05Lovebottom05" , "I wasn't brave enough to stand up against him...I was too afraid of loosing my job."},

                { "IngameCutscene05Lovebottom06" , "I guess that's true. But then I discovered your Cheater's Club..."},

                { "IngameCutscene05Lovebottom07" , "...and everything changed! You know, this is my chance to really help my students!"},

                { "IngameCutscene05Lovebottom08" , "You're right! Let's give the principal a run for his money!"},

                { "IngameCutscene06Headmaster01" , "Listen carefully! The end of the school year is drawing near!"},

                { "IngameCutscene06Headmaster02" , "FINAL EXAMS are approaching."},

                { "IngameCutscene06Headmaster03" , "Unfortunately...we're not even close to fulfilling the QUOTA!"},

                { "IngameCutscene06Headmaster04" , "Don't fool yourself! We all know that it's IMPOSSIBLE to pass our \"special\" exams."},

                { "IngameCutscene06Headmaster05" , "You're not the first to mentions this ominous club..."},

                { "IngameCutscene06Headmaster06" , "We have to be even more vigilant! FIND THOSE CHEATERS!"},

                { "IngameCutscene06Headmaster07" , "...I won´t let some brats interfere with my plans!"},

                { "IngameCutscene06DrillInstructor01" , "This can't be! The students HAVE to be cheating!"},

                { "IngameCutscene06Distracted01" , "But we didn´t catch anyone cheating..."},

                { "IngameCutscene06Lovebottom01" , "Well maybe the students have just been working really hard..."},

                { "IngameCutscene06Watchdog01" , "I heard about a \"CHEATER'S CLUB\" helping students who are desperate..."},

                { "IngameCutscene07Headmaster01" , "Colleagues! There are only a few exams left to fill the QUOTA."},

                { "IngameCutscene07Headmaster02" , "Due to your pitiful results so far, I've decided to attend some of your exams."},

                { "IngameCutscene07Headmaster03" , "I'll personally make sure enough students FAIL!"},

                { "IngameCutscene07Headmaster04" , "Fair? FAIR? It's not about fairness! It's all about my...I mean our goals!"},

                { "IngameCutscene07Headmaster05" , "And I won´t let some brats interfere with our plans!"},

                { "IngameCutscene07Headmaster06" , "I don´t care! Do you know what it means to run a private school?"},

                { "IngameCutscene07Headmaster07" , "The money? The opportunities? The fame?"},

                { "IngameCutscene07Headmaster08" , "I WANT that private school! UNDERSTOOD?"},

                { "IngameCutscene07Headmaster09" , "And now get out of my sight! ALL OF YOU!"},

                { "IngameCutscene07Lovebottom01" , "But Sir! That's not fair! The students..."},

                { "IngameCutscene07Distracted01" , "But...what about the students who will flunk out?"},

                { "IngameCutscene08Distracted01" , "Where in god's name is that thing? Why do I always lose my stuff?"},

                { "IngameCutscene08Distracted02" , "What?! Who?!"},

                { "IngameCutscene08Distracted03" , "Ah, Ms. Goodheart...you startled me quite a bit."},

                { "IngameCutscene08Distracted04" , "Of course! What can I do for you?"},

                { "IngameCutscene08Distracted05" , "Yes, Mr. Cunningham seems to be rather upset because of that!"},

                { "IngameCutscene08Distracted06" , "He smells a CONSPIRACY there!"},

                { "IngameCutscene08Distracted07" , "What???"},

                { "IngameCutscene08Distracted08" , "That sounds quite mysterious. Maybe we should keep our ears open."},

                { "IngameCutscene08Distracted09" , "Mr. Cunningham would really appreciate it, if we could get rid of that problem ASAP!"},

                { "IngameCutscene08Distracted10" , "Well, that might be a good idea...after all he IS kind of quick-tempered!"},

                { "IngameCutscene08Distracted11" , "You are welcome my dear."},

                { "IngameCutscene08Lovebottom01" , "Mr. Sloan! Nice to meet you here."},

                { "IngameCutscene08Lovebottom02" , "Would you have a moment?"},

                { "IngameCutscene08Lovebottom03" , "About those last test results..."},

                { "IngameCutscene08Lovebottom04" , "He might be on the right track."},

                { "IngameCutscene08Lovebottom05" , "There are rumors about a \"Cheater's Club\"."},

                { "IngameCutscene08Lovebottom06" , "Unfortunatley I couldn't find out more yet."},

                { "IngameCutscene08Lovebottom07" , "About Mr. Cunningham...maybe I shouldn't tell him right now..."},

                { "IngameCutscene08Lovebottom08" , "I mean...until I'm absolutely sure about it?"},

                { "IngameCutscene08Lovebottom09" , "Thank you very much, Mr. Sloan. I knew you could help me!"}

            }

        },
        {

            "Misc", new Dictionary<string, string>

            {
                { "Yes" , "Yes"},

                { "CurrencySymbol" , "$"},

                { "Restart" , "Restart"},

                { "Upgrade" , "Upgrade"},

                { "Level" , "Level"},

                { "Minutes" , "Minutes"},

                { "Skill" , "Skill"},

                { "Experience" , "Experience"},

                { "Money" , "Money"},

                { "LevelUp" , "LEVEL UP!"},

                { "GradeAPlus" , "A+"},

                { "GradeA" , "A"},

                { "GradeB" , "B"},

                { "GradeC" , "C"},

                { "GradeF" , "F"},

                { "NoSkillPoints" , "No skill points"},

                { "SkillPoint" , "Skill point"},

                { "SkillPoints" , "Skill points"},

                { "Skip" , "Skip"},

                { "AchievementUnlocked" , "Achievement unlocked:"},

                { "ClubroomFacebookShare" , "{facebookUserName} has just taken a picture of his secret Clubroom. Get your own Clubroom in Cheats 4 Hire!"},

                { "Credits" , "Credits"},

                { "Additional" , "Additional"},

                { "Share" , "Share"},

                { "EndScreenText" , "T_H_E_ _E_N_D"},

                { "ThankYouForPlaying" , "Thank you for playing Cheats 4 Hire."},

                { "ClubroomTubeMailMissionAvailable" , "New offer"},

                { "GradeAverage" , "Grade Point Average: "},

                { "PlayedMission" , "Missions: "},

                { "Help", "HELP" }     

            }

        },

        {

            "Missions", new Dictionary<string, string>

            {

                { "cc_tut01Name", "First Steps" },

                { "cc_tut01Briefing", @"Hi there!
				
				Please help me with this music test! I just can't get all those scales right...you HAVE to help me! Pretty please?
				
				Carl" },

                { "cc_tut01Goal", "Carl must pass the test" },

                { "cc_tut02Name", "Teacher\'s Pet" },

                { "cc_tut02Briefing", @"Hi there!
				
				Please help me with this mathematics test! I just can't get those numbers right...you HAVE to help me! Pretty please?
				
				Jamie" },

                { "cc_tut02Goal", "Jamie must pass the test" },

                { "cc_tut03Name", "Hurry Up!" },

                { "cc_tut03Briefing", @"Hi there!
				
				Please help me with this mathematics test! I just can't get those numbers right...you HAVE to help me! Pretty please?
				
				Jamie" },

                { "cc_tut03Goal", "Jamie must pass the test" },

                { "cc_tut04Name", "Dirty Tricks" },

                { "cc_tut04Briefing", @"Hi there!
				
				Please help me with this mathematics test! I just can't get those numbers right...you HAVE to help me! Pretty please?
				
				Jamie" },

                { "cc_tut04Goal", "Jamie must pass the test" },

                { "cc_tut05Name", "For the Team!" },

                { "cc_tut05Briefing", @"Oh noes! If I fail this test… I won't make it through the school year! Buuuuut… You're the guys who turn bad grades into good ones, yeah? I'll pay you ANYTHING!!!" },

                { "cc_tut05Goal", "Steve must pass the test" },

                { "cc_pract01Name", "Skill comes with practice" },

                { "cc_pract01Briefing", "n/a" },

                { "cc_pract01Goal", "n/a" },

                { "Resource01Name", "Need something?" },

                { "Resource01Briefing", @"Hi, I heard that you might need some of my stuff. 
				
				I'll make you an offer you can't resist. 
				It has something to do with this upcoming test of mine… Interested?
				
				Becky" },

                { "Resource01Goal", "Becky has to pass the test" },

                { "Resource02Name", "Take a look" },

                { "Resource02Briefing", @"Hi there. 
				
				Here are some spare parts I don't need anymore. Maybe you can use them! 
				
				But first... can you help me with my test?
				
				Mandy" },

                { "Resource02Goal", "Mandy has to pass the test" },

                { "Resource03Name", "Spare Parts" },

                { "Resource03Briefing", @"Hi! 
				
				I have heard that you might need some of my stuff. Why don't we make a deal? 
				
				You help me with this damn test…and then you can have my stuff?
				
				Kenny" },

                { "Resource03Goal", "Kenny has to pass the test" },

                { "Resource04Name", "Just ask" },

                { "Resource04Briefing", @"Stuff? Parts? Clutter? 
				
				If you need it? I have it! ;) But you would have to do me a favour first… Interested?
				
				Phil" },

                { "Resource04Goal", "Phil has to pass the test" },

                { "Resource05Name", "Offer" },

                { "Resource05Briefing", @"Hi guys, 
				
				I have an offer for you. Some parts you might need in exchange to a little help with my test…
				
				Cindy" },

                { "Resource05Goal", "Cindy has to pass the test" },

                { "Resource06Name", "Deal?" },

                { "Resource06Briefing", @"How about some cool parts I have collected? 
				
				If I am right…you guys could need a helping hand? And that's exactly what I need, too! 
				
				Deal?
				
				Bob" },

                { "Resource06Goal", "Bob has to pass the test" },

                { "Resource07Name", "What do you need?" },

                { "Resource07Briefing", @"Hi, I heard that you might need some of my stuff. 
				
				I'll make you an offer you can't resist. 
				It has something to do with this upcoming test of mine… Interested?
				
				Angus" },

                { "Resource07Goal", "Angus has to pass the test" },

                { "Resource08Name", "Take a look" },

                { "Resource08Briefing", @"Hi there. 
				
				Here are some spare parts I don't need anymore. Maybe you can use them! 
				
				But first... can you help me with my test?
				
				Christine" },

                { "Resource08Goal", "Christine has to pass the test" },

                { "Resource09Name", "Spares to Share" },

                { "Resource09Briefing", @"Spares to Share! 
				
				Enough said? If you are interested… help me with this upcoming test! 
				
				Do we have a deal?
				
				Harry" },

                { "Resource09Goal", "Harry has to pass the test" },

                { "Resource10Name", "Missing Parts?" },

                { "Resource10Briefing", @"Hey Cheaters,
				
				I have a huuuuge collection of all kinds of stuff… if you want to take a look… you have to scratch my back first! ;)
				
				Ben" },

                { "Resource10Goal", "Ben has to pass the test" },

                { "Resource11Name", "Parts to Go" },

                { "Resource11Briefing", @"Hi! 
				
				I have heard that you might need some of my stuff. Why don't we make a deal? 
				
				You help me with this damn test…and then you can have my stuff?
				
				Sarah" },

                { "Resource11Goal", "Sarah has to pass the test" },

                { "Resource12Name", "Take some Parts" },

                { "Resource12Briefing", @"Stuff? Parts? Clutter? 
				
				If you need it? I have it! ;) But you would have to do me a favour first… Interested?
				
				Angela" },

                { "Resource12Goal", "Angela has to pass the test" },

                { "Resource13Name", "What about some parts?" },

                { "Resource13Briefing", @"Hi guys, 
				
				I have an offer for you. Some parts you might need in exchange to a little help with my test…
				
				Gerald" },

                { "Resource13Goal", "Gerald has to pass the test" },

                { "Resource14Name", "Deal? Or no Deal?" },

                { "Resource14Briefing", @"How about some cool parts I have collected? 
				
				If I am right…you guys could need a helping hand? And that's exactly what I need, too! 
				
				Deal?
				
				Thomas" },

                { "Resource14Goal", "Thomas has to pass the test" },

                { "Resource15Name", "Take a look" },

                { "Resource15Briefing", @"Hi there!
				
				Here are some spare parts I don't need anymore. Maybe you can use them! But first, can you help me with my test?
				
				Missy" },

                { "Resource15Goal", "Missy has to pass the test" },

                { "MapTEST1Name", "Math Sucks" },

                { "MapTEST1Briefing", @"Hi there!
				
				I have a biiiiig problem! I totally forgot to prepare for the maths exam today. If you guys could help me get through the test...I would be very thankful!
				
				Jamie" },

                { "MapTEST1Goal", "Jamie must pass the exam" },

                { "MapTEST2Name", "Romanes eunt domus" },

                { "MapTEST2Briefing", @"Hey guys!
				
				Considering the fact that my knowledge of ancient Romans is limited to 'Life of Brian' quotes, I could really use some assistance in the upcoming history test. There's a nice reward in it for you if you do!
				
				Mandy" },

                { "MapTEST2Goal", "Mandy has to pass the exam" },

                { "MapTEST3Name", "Beware Biologists" },

                { "MapTEST3Briefing", @"Hey Joseph!
				
				I heard that more students are supposed to fail the next test. Can you do something about it? Remember our agreement!
				
				
				
				Miss Goodheart" },

                { "MapTEST3Goal", "ALL CLIENTS have to pass the test" },

                { "MapTEST4Name", "WANTED" },

                { "MapTEST4Briefing", @"Wanted!
				
				Need someone to get rid of my physics problems! There is a reward if I get anything better than a F! Interested?
				
				Jim" },

                { "MapTEST4Goal", "Jim has to pass the test" },

                { "MapTEST5Name", "Problems!" },

                { "MapTEST5Briefing", @"Again I need your help, Joseph. 
				If your team's available, I could use a few … workarounds …
				You know what I mean! Just help them! OK?
				
				
				
				
				Miss Goodheart" },

                { "MapTEST5Goal", "ALL CLIENTS have to pass the test" },

                { "MapTEST6Name", "Mathacre" },

                { "MapTEST6Briefing", @"Help! 
				
				I need a hand to stop the exam from turning into a disaster! I'm SO screwed… Unless you guys can help me, can you?
				
				Harrison" },

                { "MapTEST6Goal", "Harrison has to pass the test" },

                { "MapTEST7Name", "B.I.O." },

                { "MapTEST7Briefing", @"Hello guys!
				
				I don't think it's physiologically possible to study on a nice day! Speaking of which, can you help on my biology test? I'll make it worth your while!
				
				Travis" },

                { "MapTEST7Goal", "Travis has to pass the test" },

                { "MapTEST8Name", "Hit the notes" },

                { "MapTEST8Briefing", @"Hi Joseph!
				
				It's me again. If your team is available, I need you to help some poor students. The principal has put them on his blacklist!
				
				
				Miss Goodheart" },

                { "MapTEST8Goal", "ALL CLIENTS have to pass the test!" },

                { "MapTEST9Name", "S.C.I.E.N.C.E" },

                { "MapTEST9Briefing", @"Hey dudes!
				
				So uh, I heard you have certain academic... skills… and those skills, in theory, can be utilised by someone in my 'position'... You feelin' me on this, bros?
				
				Andrew" },

                { "MapTEST9Goal", "Andrew has to pass the test" },

                { "MapTEST10Name", "Math is all around you" },

                { "MapTEST10Briefing", @"Hello Joseph!
				
				The principal is making his next move! It's time to save more students from his evil plans! 
				
				Right, Joseph?
				
				
				Miss Goodheart" },

                { "MapTEST10Goal", "ALL CLIENTS have to pass the test" },

                { "MapTEST11Name", "MediEvil" },

                { "MapTEST11Briefing", @"Hey guys!
				
				So instead of reading the lame history book, I watched ""A Knight's Tale"". Good movie! But it's not enough for the history test. I've got some pocket money that says you could help me out, though :-P
				
				Kelly" },

                { "MapTEST11Goal", "Kelly has to pass the test" },

                { "MapTEST12Name", "Biologantic" },

                { "MapTEST12Briefing", @"The principal is at it again, Joseph! I have the list of students he wants to fail. Can your team come to the rescue?
				
				Miss G." },

                { "MapTEST12Goal", "ALL CLIENTS have to pass the test" },

                { "MapTEST13Name", "Biohazard" },

                { "MapTEST13Briefing", @"Oh dear, Joseph! 
				
				I've got word that more students are supposed to fail a test. Please assemble your team and help them!
				
				Miss Goodheart" },

                { "MapTEST13Goal", "ALL CLIENTS have to pass the test" },

                { "MapTEST14Name", "Thx for the Fish" },

                { "MapTEST14Briefing", @"Joseph!
				
				Another day, another test the principal wants some of my students to fail. Not on my watch! Is your team ready?
				
				Miss G." },

                { "MapTEST14Goal", "ALL CLIENTS have to pass the test" },

                { "MapTEST15Name", "Greatest Hits" },

                { "MapTEST15Briefing", @"Dear Cheats,
				
				I've never been into pop music, and unfortunately that's exactly the next exam topic. Can you listen to ughh… ""One Direction"" for me?
				
				Sarah" },

                { "MapTEST15Goal", "Sarah has to pass the test" },

                { "MapTEST16Name", "Darwin's Bane" },

                { "MapTEST16Briefing", @"Hi there!
				
				Ever heard of that Darwin dude? You have? Really? Well, I haven't. And today is the biology test on his evolution stuff. So it would be awesome if you guys could help me out!
				
				Frank" },

                { "MapTEST16Goal", "Frank has to pass the test" },

                { "MapTEST17Name", "Geometry Wars" },

                { "MapTEST17Briefing", @"Help me, Mr. Cheatthrough! 
				
				You're my only hope! Geometry and me don't mix… Could you and the gang lend me a hand to get me through this #'%$# test? I don't think I could make it on my own!
				
				Lisa" },

                { "MapTEST17Goal", "Lisa has to pass the test" },

                { "MapTEST18Name", "The Universe" },

                { "MapTEST18Briefing", @"Guys, 
				
				the universe hates me! And I don't even know how it was formed! Something about a Big Bang? 42? I dunno, HELP!
				
				Harry" },

                { "MapTEST18Goal", "Harry has to pass the test" },

                { "MapTEST19Name", "No Limits" },

                { "MapTEST19Briefing", @"OK Joseph, 
				
				we need your team again. This test is meant to be failed by at least two students. We can't let that happen!
				
				Miss Goodheart" },

                { "MapTEST19Goal", "ALL CLIENTS have to pass the test" },

                { "MapTEST20Name", "Politics Schmolitics" },

                { "MapTEST20Briefing", @"Joseph!
				
				The principal strikes again! Once again we need your team! Are you ready?
				
				
				
				Miss Goodheart" },

                { "MapTEST20Goal", "ALL CLIENTS have to pass the test" },

                { "MapTEST21Name", "The laws of physics" },

                { "MapTEST21Briefing", @"Joseph! Is your crew ready? 
				
				
				I just got word that the principal wants TWO of my students to fail! This CANNOT happen! You HAVE to help them!
				
				We'll be a great team!
				
				
				Miss Goodheart" },

                { "MapTEST21Goal", "ALL CLIENTS have to pass the test" },

                { "MapTEST22Name", "Back in Time" },

                { "MapTEST22Briefing", @"Hey guys!
				
				If only I could travel to the future! I'd totally get the right answers to ace this test… But where is a flux capacitor when you need one? 
				
				I need you, Doc-- err… Joseph!
				
				Marty" },

                { "MapTEST22Goal", "Marty has to pass the test" },

                { "MapTEST23Name", "Einstein?" },

                { "MapTEST23Briefing", @"Einstein… Einstein… Isn't that the dog from ""Back to the Future""? Apparently there is some dude with that name who did some smart stuff… Clearly, I could really use your help!
				
				Hannah" },

                { "MapTEST23Goal", "Hannah has to pass the test" },

                { "MapTEST24Name", "Cheat 'n' Roll" },

                { "MapTEST24Briefing", @"Why can't we just learn to play the instruments by forming a band? Way cooler than learning all that theoretical stuff, right?

				And this is where I need you, Cheats!
				
				Travis" },

                { "MapTEST24Goal", "Travis has to pass the test" },

                { "MapTEST25Name", "Calculate this!" },

                { "MapTEST25Briefing", @"Hey guys!
				
				It's maths time again ... if only we were allowed to use a calculator! But you know how to get the good grades, don't you? 
				
				At least that's what I have heard?
				
				Andrea" },

                { "MapTEST25Goal", "Andrea has to pass the test" },

                { "MapTEST26Name", "Physics Nightmare" },

                { "MapTEST26Briefing", @"Guys!
				
				My darn dog ate my  cheat sheet! I am SO screwed! But I heard that you can help us dummies, is that true?
				
				Toby" },

                { "MapTEST26Goal", "Toby has to pass the test" },

                { "MapTEST27Name", "Mental Arithmetic" },

                { "MapTEST27Briefing", @"Joseph!
				
				Here are the principal's next victims! They won't make it without your help!
				We have to do something!
				
				
				Miss G." },

                { "MapTEST27Goal", "ALL CLIENTS have to pass the test" },

                { "MapTEST28Name", "Dissect me!" },

                { "MapTEST28Briefing", @"Hello Joseph!
				
				I hope you're not too busy at the moment. I sure could use your help again! More students are in need of your help!
				
				
				
				Miss G." },

                { "MapTEST28Goal", "ALL CLIENTS have to pass the test" },

                { "MapTEST29Name", "How much is the fish?" },

                { "MapTEST29Briefing", @"Hey Cheaters!
				
				WANTED: Someone to rid me of biology problems! 

				REWARD: Hug and lunch money. 
				
				Interested?
				
				Kristen" },

                { "MapTEST29Goal", "Kristen has to pass the test" },

                { "MapTEST30Name", "Veni, Vidi, Whatever" },

                { "MapTEST30Briefing", @"Caesar crossed the Rubicon? So what? I came, saw and couldn't care less. If I want to know about that stuff, I'd watch a documentary on the History Channel.
				
				Pete" },

                { "MapTEST30Goal", "Pete has to pass the test" },

                { "MapTEST31Name", "No Physics - No Cry" },

                { "MapTEST31Briefing", @"GOD! Why do we have to go to physics class? I want to become a gardener, not a ROCKET SCIENTIST! Can you guys get me through this test?
				
				Mariah" },

                { "MapTEST31Goal", "Mariah has to pass the test" },

                { "MapTEST32Name", "Under the Microscope" },

                { "MapTEST32Briefing", @"Hi Joseph, 
				
				I need your help! 
				
				Those students are supposed to fail the biology test today, we can't let that happen! I will compensate you for your efforts. 
				
				Miss Goodheart" },

                { "MapTEST32Goal", "ALL CLIENTS have to pass the test" },

                { "MapTEST33Name", "Piano Man" },

                { "MapTEST33Briefing", @"Why don't I have a knack for music? Maybe it's just too boring! But you know what isn't boring? Watching you guys do your thing. 
				
				So how about it, Cheaters?
				
				Rebecca" },

                { "MapTEST33Goal", "Rebecca has to pass the test" },

                { "MapTEST34Name", "One and One" },

                { "MapTEST34Briefing", @"Hey guys!
				
				I know, I know… I really should have studied for the test… But going to the movies seemed like a MUCH better idea! So now I need your help…

				I'll even give you my lunch money! OK?
				
				Brandon" },

                { "MapTEST34Goal", "Brandon has to pass the test" },

                { "MapTEST35Name", "Romanes - Omens" },

                { "MapTEST35Briefing", @"Quick, Joseph! 
				
				The test has almost begun and I just found out that it has been rigged! You and your team are the only ones that can do something about it!
				
				Miss Goodheart" },

                { "MapTEST35Goal", "ALL CLIENTS have to pass the test" },

                { "MapTEST36Name", "Physics Reloaded" },

                { "MapTEST36Briefing", @"Can you help me again, Joseph? 
				
				I have no one else to ask… We HAVE to help those poor students. What the principal is doing is just wrong...you know that!
				
				
				
				Miss G." },

                { "MapTEST36Goal", "ALL CLIENTS have to pass the test" },

                { "MapTEST37Name", "Survival of the Craftiest" },

                { "MapTEST37Briefing", @"Hey guys!
				
				My father always says: ""If you are dumb, you better be tough!"". I may be a dummy, and a weakling…. But I have you guys!
				
				Robert" },

                { "MapTEST37Goal", "Robert has to pass the test" },

                { "MapTEST38Name", "Morituri te salutant" },

                { "MapTEST38Briefing", @"I feel like those poor gladiators…I am also doomed if the famous Cheater's Club won't help me! Can you give me a hand? Maybe together we get the ""thumbs up"" from the emperor?
				
				Kate" },

                { "MapTEST38Goal", "Kate has to pass the test" },

                { "MapTEST39Name", "Don't Panic" },

                { "MapTEST39Briefing", @"Help me!
				
				Mathematics is my sworn arch-nemesis! If fail another test… I'd be in BIG trouble! My parents will ground me FOREVER!

				Please don't let that happen!
				
				Betty" },

                { "MapTEST39Goal", "Betty has to pass the test" },
                { "MapTEST40Name", "Mathematics 101" },

                { "MapTEST40Briefing", @"If I have to do yet another multiplication sum, my brain might just melt! I'm even getting nightmares about it! 
				
				But you guys can handle it for me, right?
				
				Cindy" },

                { "MapTEST40Goal", "Cindy has to pass the test" },

                { "MapTEST41Name", "Big Bang? Big Whoop!" },

                { "MapTEST41Briefing", @"Hello Joseph!
				
				Are you guys ready for some action? Cheating through this test is crucial for some of my students!
				This agreement is really fruitful! Don't you think?
				
				
				Miss G." },

                { "MapTEST41Goal", "ALL CLIENTS have to pass the test" },

                { "MapTEST42Name", "Back in the days ..." },

                { "MapTEST42Briefing", @"Hi guys! 
				
				There are way too many important events in our history...How could ANYONE remember all that stuff??? I would pay you quite handsomely if I DON'T have to remember all that stuff! ;)
				
				Andrew" },

                { "MapTEST42Goal", "Andrew has to pass the test" },

                { "MapTEST43Name", "Number five!" },

                { "MapTEST43Briefing", @"I hate those damn numbers! There are so many of them…and they just keep coming! I could really use a helping hand with this test, that would be awesome!
				
				Hank" },

                { "MapTEST43Goal", "Hank has to pass the test" },

                { "MapTEST44Name", "Anatomy" },

                { "MapTEST44Briefing", @"Here's all I know about anatomy: ""Food goes in there, then it comes out from there."" You gotta help me make the grade! 
				
				Pleeeeeeaase?
				
				Michael" },

                { "MapTEST44Goal", "Michael has to pass the test" },

                { "MapTEST45Name", "Dinosaurs are OLD" },

                { "MapTEST45Briefing", @"Good grades are hard to get these days… And I REALLY need some right now! It would be awesome if the famous Cheats could come to my aid! 
				
				What do you say?
				
				Dillon" },

                { "MapTEST45Goal", "Dillon has to pass the test" },

                { "MapTEST46Name", "No more Physics" },

                { "MapTEST46Briefing", @"Dear Cheats4Hire,
				
				I don't understand ANYTHING the teacher's saying! He may as well be talking in French… 
				
				I need your magic!
				
				Mary" },

                { "MapTEST46Goal", "Mary has to pass the test" },

                { "MapTEST47Name", "Counting Numbers" },

                { "MapTEST47Briefing", @"Joseph!
				
				Please help those students with this mathematics test! I just can't see them fail because of the principal… You HAVE to help me Joseph!
				
				
				
				Miss G." },

                { "MapTEST47Goal", "ALL CLIENTS have to pass the test" },

                { "MapTEST48Name", "Go away Physics!" },

                { "MapTEST48Briefing", @"Please Joseph!
				
				I have a new assignment for you and your team! Help those kids and spoil the principal's evil scheme!
				
				
				
				Miss G." },

                { "MapTEST48Goal", "ALL CLIENTS have to pass the test" },

                { "MapTEST49Name", "O Sole Bio" },

                { "MapTEST49Briefing", @"Joseph!
				
				Get your team ready and help those kids! They won't make it without you! You are their only hope!
				
				
				
				Miss Goodheart" },

                { "MapTEST49Goal", "ALL CLIENTS have to pass the test" },

                { "MapTEST50Name", "Once upon a time" },

                { "MapTEST50Briefing", @"Hey guys!
				
				There are way too many famous historical figures…and every one of them has at least one even more famous quote which I just can't memorize!
				
				Help? Anyone?
				
				
				Martin" },

                { "MapTEST50Goal", "Martin must pass the exam" },

                { "MapTEST51Name", "Ancient World" },

                { "MapTEST51Briefing", @"Hey guys!
				
				The ancient world is so boring! I just can't find any motivation to learn about lost cultures and dead languages...
				Can you help me with this history test? That would be SO cool! 
				
				I can pay you!
				
				
				Stefani" },

                { "MapTEST51Goal", "Stefani must pass the exam" }

            }

        },

        {

            "Rooms", new Dictionary<string, string>

            {

                {"MusicRoom" , "Music" },

                {"PhysicsRoom" , "Physics" },

                {"BiologyRoom" , "Biology" },

                {"HistoryRoom" , "History" },

                {"MathsRoom" , "Math" },

                {"CheatersClub" , "Cheater's Club" },

                {"ResourceRoom" , "Handicrafts" },

                {"MusicRoomExamName" , "Music exam" },

                {"PhysicsRoomExamName" , "Physics exam" },

                {"BiologyRoomExamName" , "Biology exam" },

                {"HistoryRoomExamName" , "History exam" },

                {"MathsRoomExamName" , "Math exam" },

                {"ResourceRoomExamName" , "Handicrafts exam" }

            }

        },
        {

            "Skills", new Dictionary<string, string>

            {
                {"Copy", "Copy"},

                {"Copy1Description", "Copy a fellow student's answers."},

                {"Copy2Description", "Faster copying."},

                {"Copy3Description", "Even faster copying."},

                {"Copy4Description", "Multiple answers can be copied at once."},

                {"Communicator", "Phone-a-Friend"},

                {"Communicator1Description", "Call the janitor for the right answers. No guarantee that he knows the answers! Neville has to be sitting."},

                {"Communicator2Description", "Reduced cooldown time."},

                {"Communicator3Description", "Faster connection speed."},

                {"Communicator4Description", "Increased chance for right answers."},

                {"FlyFlap", "Snatch"},

                {"FlyFlap1Description", "Use a flyswatter to snatch answers from your neighbors. Neville has to be sitting."},

                {"FlyFlap2Description", "Reduced cooldown."},

                {"FlyFlap3Description", "Reduced cooldown."},

                {"FlyFlap4Description", "All available answers are snatched simultaneously."},

                {"Drones", "Drones"},

                {"Drones1Description", "Use a flying drone to copy answers from students. Neville has to be sitting."},

                {"Drones2Description", "Increased drone speed."},

                {"Drones3Description", "Faster copying."},

                {"Drones4Description", "An additional drone can copy a second answer."},

                {"Charm", "Charm"},

                {"Charm1Description", "Enlist a student by using your charms. Enlisted students will help your cheaters."},

                {"Charm2Description", "Increased charming speed."},

                {"Charm3Description", "Increased duration."},

                {"Charm4Description", "Chance to charm a second student."},

                {"GroupCharm", "Charm Offensive"},

                {"GroupCharm1Description", "Enlist a group of students with your dance moves."},

                {"GroupCharm2Description", "Increased charming speed."},

                {"GroupCharm3Description", "Increased duration."},

                {"GroupCharm4Description", "Increased range."},

                {"Threaten", "Intimidate"},

                {"Threaten1Description", "Enlist students instantly! Intimidated students will pass notes more slowly."},

                {"Threaten2Description", "Increased duration."},

                {"Threaten3Description", "Increased duration."},

                {"Threaten4Description", "Reduced cooldown."},

                {"Bribing", "Bribe"},

                {"Bribing1Description", "Bribe students with cash money! Enlists faster than Charm, but does not last as long. Ashley has to be sitting."},

                {"Bribing2Description", "Increased bribe speed."},

                {"Bribing3Description", "Increased duration."},

                {"Bribing4Description", "Increased range."},

                {"Blowtube", "Spitball"},

                 {"Blowtube1Description", "Distract a teacher or teacher's pet by firing a spitball. Brett has to be sitting."},

                {"Blowtube2Description", "Increased duration."},

                {"Blowtube3Description", "Reduced cooldown."},

                {"Blowtube4Description", "Hit a second target, if one is nearby."},

                {"Signal", "Hand Raise"},

                {"Signal1Description", "Lure a teacher to the Jock's desk with a phony question. Brett has to be sitting."},

                {"Signal2Description", "Increased duration."},

                {"Signal3Description", "Reduced cooldown."},

                {"Signal4Description", "Increased duration."},

                {"Sneeze", "Sneeze"},

                {"Sneeze1Description", "Create a sneeze-shockwave to distract any teacher or teacher’s pet in the vicinity. Brett has to be sitting."},

                {"Sneeze2Description", "Increased radius."},

                {"Sneeze3Description", "Increased duration."},

                {"Sneeze4Description", "Increased shockwave speed."},

                {"FireCracker", "Firecracker"},

                {"FireCracker1Description", "Place up to 3 firecrackers and trigger them at the right moment to distract a teacher."},

                {"FireCracker2Description", "Reduced cooldown."},

                {"FireCracker3Description", "Increased duration."},

                {"FireCracker4Description", "Increased radius."},

                {"None", "n/a"},

                {"None1Description", "Skill is not available yet"},

                {"FireAlarm", "Fire alarm"},

                {"FireAlarm1Description", "Joseph distracts all teachers and teacher's pets with a fake fire alarm."},

                {"TimeBandit", "Time Bandit"},

                {"TimeBandit1Description", "Joseph creates a time-vortex which slows down everyone except the cheaters."},

                {"Discovery", "Discovery"},

                {"Discovery1Description", "Joseph unveils all available answers for a short time."},

                {"Pathfinder", "Pathfinder"},

                {"Pathfinder1Description", "Joseph unveils a part of the teacher\'s patrol."},

                {"Bees", "Bees"},

                {"Bees1Description", "Joseph unleashes a crippling swarm of bees on all teachers and teacher\'s pets."},

                { "Lullaby", "Lullaby: Copying takes longer." },

                { "Compensate", "Compensate: Chance for sharpened senses after being distracted." },

                { "HearingDevice", "Hearing Aid: Chance to improve hearing." },

                { "FalseFriend", "False Friend: Chance to steal answers from the client." },

                { "StayOnTarget", "Observer: The principal pays special attention to clients." },

                { "Immunity", "Immunity: Chance to become immune to distractions." },

                { "AngerManagement", "Fury: Extremely enhanced senses after distractions." },

                { "Restrictor", "Relentless: Caught students have to be persuaded again." },

                { "PetBuff", "Pet Buff: Chance to buff a teacher's pet's sight." },

                { "Converter", "Brainwash: Chance to turn a student into a teacher's pet." },

                { "Punisher", "Punisher: The Nerd loses all collected answers when caught." },

                { "Intimidator", "Intimidator: Persuading students takes longer." },

                { "DemotivationalSpeech", "Demotivational Speech: Demotivated students have to be persuaded again." },

                { "Lovely", "Lovely: Passing on notes takes longer." },

                { "SpecialGlasses", "Special Glasses: Chance to extend her sight." },

                { "InThought", "Buried in Thought: Chance to be inattentive." },

                { "EffectFalseFriend", "Psst" },

                { "FirecrackerUseButton", "BAM" },

                { "DroneStopButton", "Stop" },

                { "EffectInThought", "?" },

                { "EffectPunisher", "!" }

            }

        },

        {

            "Story", new Dictionary<string, string>

            {

                {"Chapter1Headline" , "Episode 1 - The Beginning" },

                {"Chapter1HeadlineOnly" , "The Beginning" },

                {"Chapter2Headline" , "Episode 2 - The Cheater's Club" },

                {"Chapter2HeadlineOnly" , "The Cheater's Club" },

                {"Chapter3Headline" , "Episode 3 - A Force Of Good" },

                {"Chapter3HeadlineOnly" , "A Force Of Good" },

                {"Chapter4Headline" , "Episode 4 - It's Getting Tough" },

                {"Chapter4HeadlineOnly" , "It's Getting Tough" },

                {"Chapter5Headline" , "Episode 5 - The Final Exams" },

                {"Chapter5HeadlineOnly" , "The Final Exams" }

            }

        },
        {

            "Trophy", new Dictionary<string, string>

            {

                {"GlobeTitle" , "Globe"},

                {"GlobeDescription" , "Cheating is our world!"},

                {"TVBoardTitle" , "Television"},

                {"TVBoardDescription" , "Every clubroom needs a television!"},

                {"SkeletonMexicanTitle" , "Sanchez"},

                {"SkeletonMexicanDescription" , "Would it help if we feed him?"},

                {"TubaTitle" , "Tuba"},

                {"TubaDescription" , "We really should start a band!"},

                {"AquariumTitle" , "Aquarium"},

                {"AquariumDescription" , "Looking at fishes calms the mind!"},

                {"NerdGhostTitle" , "Go Neville!"},

                {"NerdGhostDescription" , "Neville is a natural born cheater!"},

                {"CheerleaderGhostTitle" , "Go Ashley!"},

                {"CheerleaderGhostDescription" , "Ashley is a real charming queen."},

                {"JockGhostTitle" , "Go Brett!"},

                {"JockGhostDescription" , "Brett is the master of distractions."},

                {"JanitorGhostTitle" , "Go Joseph!"},

                {"JanitorGhostDescription" , "Joseph is the founder of the Cheater's Club."},

                {"SkeletonTitle" , "Skeletony"},

                {"SkeletonDescription" , "Must be cold...without clothes..."},

                {"WhiteboardTitle" , "Whiteboard"},

                {"WhiteboardDescription" , "No scribbling, please! Keep the boards clean!"},

                {"ComputerTitle" , "Computer"},

                {"ComputerDescription" , "What would we do without computers?"},

                {"GuitarTitle" , "Guitar"},

                {"GuitarDescription" , "Music soothes even the savage beast...maybe even our teachers?"},

                {"MicroscopeTitle" , "Microscope"},

                {"MicroscopeDescription" , "Under the microscope everything looks huge!"},

                {"DummyDistractedTitle" , "Mr. Sloan"},

                {"DummyDistractedDescription" , "Mr. Sloan is easily distracted. He has no chance against our cheating!"},

                {"DummyWatchdogTitle" , "Mrs. Strickler"},

                {"DummyWatchdogDescription" , "Mrs. Strickler is a tough one. But we will prevail!"},

                {"DummyLovebottomTitle" , "Miss Goodheart"},

                {"DummyLovebottomDescription" , "Miss Goodheart has a heart of gold. It's hard to cheat on her!"},

                {"DummyTeachstructorTitle" , "Mr. Jackson"},

                {"DummyTeachstructorDescription" , "Mr. Jackson shows no mercy for cheaters. Luckily he'll never catch us!"},

                {"DummyHeadmasterTitle" , "Mr. Cunningham"},

                {"DummyHeadmasterDescription" , "Mr. Cunningham tries to close the school. But we will stop him!"}

            }

        },

        {

            "TubeMail", new Dictionary<string, string>

            {

                {"tubemail1Title" , "Need something?"},

                {"tubemail1Text" , @"Hi, I heard that you might need some of my stuff. I'll make you an offer you can't resist. It has something to do with this upcoming test… Interested?
				
				Peter"},

                {"tubemail1Demand" , "You and your gang have to help me with this test! You scratch my back and I'll scratch yours!"},

                {"tubemail2Title" , "Money for Parts?"},

                {"tubemail2Text" , @"Would you like to purchase some of my stuff? I have no need for it ...
				
				Doug"},

                {"tubemail2Demand" , "I'll make you a good offer! What do you say? Do we have a deal?"},

                {"tubemail3Title" , "Niiiiice spare parts?"},

                {"tubemail3Text" , @"Would you like to purchase some of my stuff? I have no need for it …
				
				Gerald"},

                {"tubemail3Demand" , "I'll make you a good offer! What do you say? Do we have a deal?!"},

                {"tubemail4Title" ,"Wanna make a deal?"},

                {"tubemail4Text" ,@"Would you like to purchase some of my stuff? I have no need for it …
				
				Lynn"},

                {"tubemail4Demand" ,"I'll make you a good offer! What do you say? Do we have a deal?"},

                {"tubemail5Title" , "Interested in some parts?"},

                {"tubemail5Text" , @"Would you like to purchase some of my stuff? I have no need for it …
				
				Parker"},

                {"tubemail5Demand" , "I'll make you a good offer! What do you say? Do we have a deal?"},

                {"tubemail6Title" , "Money for Parts?"},

                {"tubemail6Text" , @"Would you like to purchase some of my stuff? I have no need for it …
				
				Mike"},

                {"tubemail6Demand" , "I'll make you a good offer! What do you say? Do we have a deal?"},

                {"tubemail7Title" ,"Take a look"},

                {"tubemail7Text" ,@"Hi there. Here are some spare parts I don't need any more. Maybe you can use them! But first, can you help me with my test?
				
				Susan"},

                {"tubemail7Demand" ,"You and your gang have to help me with this test! You scratch my back and I'll scratch yours!"},

                {"tubemail8Title" , "Spare Parts"},

                {"tubemail8Text" , @"Hi, I have heard that you might need some of my stuff. Why don't we make a deal? You help me with this damn test…and then you can have my stuff?
				
				Andrea"},

                {"tubemail8Demand" , "You and your gang have to help me with this test! You scratch my back and I'll scratch yours!"},

                {"tubemail9Title" , "Just ask"},

                {"tubemail9Text" , @"Stuff? Parts? Clutter? If you need it? I have it! ;) But you would have to do me a favour first… Interested?
				
				Harold"},

                {"tubemail9Demand" , "You and your gang have to help me with this test! You scratch my back and I'll scratch yours!"},

                {"tubemail10Title" ,"Offer"},

                {"tubemail10Text" ,@"Hi guys, I have an offer for you. Some parts you might need in exchange to a little help with my test…
				
				Frank"},

                {"tubemail10Demand" ,"You and your gang have to help me with this test! You scratch my back and I'll scratch yours!"},

                {"tubemail11Title" , "Do we have a deal?"},

                {"tubemail11Text" , @"How about some cool parts I have collected? If I am right…you guys could need a helping hand? And that's exactly what I need, too! Deal?
				
				Darren"},

                {"tubemail11Demand" , "You and your gang have to help me with this test! You scratch my back and I'll scratch yours!"},

                {"tubemail12Title" ,"Spares to Share"},

                {"tubemail12Text" ,@"Spares to Share! Enough said? If you are interested … help me with this upcoming test! Do we have a deal?
				
				Robert"},

                {"tubemail12Demand" ,"You and your gang have to help me with this test! You scratch my back and I'll scratch yours!"},

                {"tubemail13Title" , "Missing Parts?"},

                {"tubemail13Text" , @"I have a huuuuge collection of all kinds of stuff … if you want to take a look…you have to scratch my back first! ;)
				
				Cindy"},

                {"tubemail13Demand" , "You and your gang have to help me with this test! You scratch my back and I'll scratch yours!"},

                {"tubemail14Title" , "Parts!"},

                {"tubemail14Text" , @"Stuff? Parts? Clutter? If you need it? I have it! ;) But you would have to do me a favour first … Interested?
				
				Jessica"},

                {"tubemail14Demand" , "You and your gang have to help me with this test! You scratch my back and I'll scratch yours!"},

                {"tubemail15Title" , "Parts to Go"},

                {"tubemail15Text" , @"How about some cool parts I have collected? If I'm right … you guys could need a helping hand? And that's exactly what I need, too! Deal?
				
				Brenda"},

                {"tubemail15Demand" , "You and your gang have to help me with this test! You scratch my back and I'll scratch yours!"},

                {"tubemail16Title" ,"Parts needed?"},

                {"tubemail16Text" ,@"Hi there. Here are some spare parts I don't need any longer. Maybe you can use them!
				
				Greg"},

                {"tubemail16Demand" ,"You and your gang have to help me with this test! You scratch my back and I'll scratch yours!"},

                {"tubemail17Title" ,"Look what I got"},

                {"tubemail17Text" ,@"Hi, I heard that you might need some of my stuff. I'll make you an offer you can't resist. It has something to do with this upcoming test… Interested?
				
				Hank"},

                {"tubemail17Demand" ,"You and your gang have to help me with this test! You scratch my back and I'll scratch yours!"},

                {"tubemail18Title" , "Shopping for parts?"},

                {"tubemail18Text" , @"Would you like to purchase some of my stuff? I have no need for it …
				
				Gabriel"},

                {"tubemail18Demand" , "I'll make you a good offer! What do you say? Do we have a deal?"},

                {"tubemail19Title" ,"SALE"},

                {"tubemail19Text" ,@"Would you like to purchase some of my stuff? I have no need for it …
				
				Gregory"},

                {"tubemail19Demand" ,"I'll make you a good offer! What do you say? Do we have a deal?"},

                {"tubemail20Title" , "Sellout!"},

                {"tubemail20Text" , @"Would you like to purchase some of my stuff? I have no need for it …
				
				Rosie"},

                {"tubemail20Demand" , "I'll make you a good offer! What do you say? Do we have a deal?"},

                {"tubemail21Title" , "The Big Sellout"},

                {"tubemail21Text" , @"Would you like to purchase some of my stuff? I have no need for it …
				
				Michelle"},

                {"tubemail21Demand" , "I'll make you a good offer! What do you say? Do we have a deal?"},

                {"tubemail22Title" , "I have an offer"},

                {"tubemail22Text" , @"Would you like to purchase some of my stuff? I have no need for it …
				
				Maggie"},

                {"tubemail22Demand" , "I'll make you a good offer! What do you say? Do we have a deal?"},

                {"tubemail23Title" ,"Interested in some parts?"},

                {"tubemail23Text" ,@"Would you like to purchase some of my stuff? I have no need for it …
				
				Bridget"},

                {"tubemail23Demand" ,"I'll make you a good offer! What do you say? Do we have a deal?"},

                {"tubemail24Title" ,"Wanna spend some money?"},

                {"tubemail24Text" ,@"Would you like to purchase some of my stuff? I have no need for it …
				
				Hobbie"},

                {"tubemail24Demand" ,"I'll make you a good offer! What do you say? Do we have a deal?"},

                {"tubemail25Title" , "Shopping Time"},

                {"tubemail25Text" , @"Would you like to purchase some of my stuff? I have no need for it …
				
				Paula"},

                {"tubemail25Demand" , "I'll make you a good offer! What do you say? Do we have a deal?"},

                {"tubemail26Title" , "Money for Parts?"},

                {"tubemail26Text" , @"Would you like to purchase some of my stuff? I have no need for it …
				
				Wanda"},

                {"tubemail26Demand" , "I'll make you a good offer! What do you say? Do we have a deal?"},

                {"tubemail27Title" , "Parts to spare"},

                {"tubemail27Text" , @"I have a huuuuge collection of all kinds of stuff … if you want to take a look … you have to scratch my back first! ;)
				
				Sarah"},

                {"tubemail27Demand" , "You and your gang have to help me with this test! You scratch my back and I'll scratch yours!"},

                {"tubemail28Title" , "Look around"},

                {"tubemail28Text" , @"Hi guys, I have an offer for you. Some parts you might need in exchange for a little help with my test …
				
				Brian"},

                {"tubemail28Demand" , "You and your gang have to help me with this test! You scratch my back and I'll scratch yours!"},

                {"tubemail29Title" ,"Nice offer"},

                {"tubemail29Text" ,@"Hi, I have heard that you might need some of my stuff. Why don't we make a deal? You help me with this damn test … and then you can have my stuff?
				
				Missy"},

                {"tubemail29Demand" ,"You and your gang have to help me with this test! You scratch my back and I'll scratch yours!"},

                {"tubemail30Title" , "Money for Parts?"},

                {"tubemail30Text" , @"Would you like to purchase some of my stuff? I have no need for it …
				
				Christine"},

                {"tubemail30Demand" , "I'll make you a good offer! What do you say? Do we have a deal?"},

                {"tubemail31Title" , "Parts? Anyone?"},

                {"tubemail31Text" , @"Would you like to purchase some of my stuff? I have no need for it …
				
				Reginald"},

                {"tubemail31Demand" , "I'll make you a good offer! What do you say? Do we have a deal?"},

                {"tubemail32Title" , "Private Sale?"},

                {"tubemail32Text" , @"Would you like to purchase some of my stuff? I have no need for it …
				
				Dougie"},

                {"tubemail32Demand" , "I'll make you a good offer! What do you say? Do we have a deal?"},

                {"tubemail33Title" , "Need anything?"},

                {"tubemail33Text" , @"Would you like to purchase some of my stuff? I have no need for it …
				
				Nicole"},

                {"tubemail33Demand" , "I'll make you a good offer! What do you say? Do we have a deal?"},

                {"tubemail34Title" , "Take a look at my stock"},

                {"tubemail34Text" , @"Would you like to purchase some of my stuff? I have no need for it …
				
				Susanna"},

                {"tubemail34Demand" , "I'll make you a good offer! What do you say? Do we have a deal?"},

                {"tubemail35Title" , "My offer for you"},

                {"tubemail35Text" , @"Would you like to purchase some of my stuff? I have no need for it …
				
				Cathrin"},

                {"tubemail35Demand" , "I'll make you a good offer! What do you say? Do we have a deal?"},

                {"tubemail36Title" , "Any need for this?"},

                {"tubemail36Text" , @"Would you like to purchase some of my stuff? I have no need for it …
				
				Valentine"},

                {"tubemail36Demand" , "I'll make you a good offer! What do you say? Do we have a deal?"},

                {"tubemail37Title" , "A good offer"},

                {"tubemail37Text" , @"Would you like to purchase some of my stuff? I have no need for it …
				
				Walter"},

                {"tubemail37Demand" , "I'll make you a good offer! What do you say? Do we have a deal?"},

                {"tubemail38Title" , "Look at this!"},

                {"tubemail38Text" , @"Would you like to purchase some of my stuff? I have no need for it …
				
				Kristina"},

                {"tubemail38Demand" , "I'll make you a good offer! What do you say? Do we have a deal?"},

                {"tubemail39Title" , "Super offer!"},

                {"tubemail39Text" , @"Would you like to purchase some of my stuff? I have no need for it …
				
				Dillon"},

                {"tubemail39Demand" , "I'll make you a good offer! What do you say? Do we have a deal?"},

                {"tubemail40Title" , "Nice bargain"},

                {"tubemail40Text" , @"Would you like to purchase some of my stuff? I have no need for it …
				
				Angelina"},

                {"tubemail40Demand" , "I'll make you a good offer! What do you say? Do we have a deal?"},

                {"tubemail41Title" ,"Can you resist?"},

                {"tubemail41Text" ,@"Would you like to purchase some of my stuff? I have no need for it …
				
				Amy"},

                {"tubemail41Demand" ,"I'll make you a good offer! What do you say? Do we have a deal?"},

                {"tubemail42Title" , "Money for Parts?"},

                {"tubemail42Text" , @"Would you like to purchase some of my stuff? I have no need for it …
				
				Mary"},

                {"tubemail42Demand" , "I'll make you a good offer! What do you say? Do we have a deal?"},

                {"tubemail43Title" , "Get this stuff!"},

                {"tubemail43Text" , @"Would you like to purchase some of my stuff? I have no need for it …
				
				Claudia"},

                {"tubemail43Demand" , "I'll make you a good offer! What do you say? Do we have a deal?"},

                {"tubemail44Title" , "Let's make a deal"},

                {"tubemail44Text" , @"Would you like to purchase some of my stuff? I have no need for it …
				
				Paul"},

                {"tubemail44Demand" , "I'll make you a good offer! What do you say? Do we have a deal?"},

                {"tubemail45Title" , "Money for Parts?"},

                {"tubemail45Text" , @"Would you like to purchase some of my stuff? I have no need for it …
				
				Thomas"},

                {"tubemail45Demand" , "I'll make you a good offer! What do you say? Do we have a deal?"},

                {"tubemail46Title" ,"Let's trade"},

                {"tubemail46Text" ,@"Would you like to purchase some of my stuff? I have no need for it …
				
				Harry"},

                {"tubemail46Demand" ,"I'll make you a good offer! What do you say? Do we have a deal?"},

                {"tubemail47Title" ,"That's my offer"},

                {"tubemail47Text" ,@"Would you like to purchase some of my stuff? I have no need for it …
				
				Nick"},

                {"tubemail47Demand" ,"I'll make you a good offer! What do you say? Do we have a deal?"},

                {"tubemail48Title" , "PARTS! PARTS!"},

                {"tubemail48Text" , @"Would you like to purchase some of my stuff? I have no need for it …
				
				Tina"},

                {"tubemail48Demand" , "I'll make you a good offer! What do you say? Do we have a deal?"},

                {"tubemail49Title" , "Money for Parts?"},

                {"tubemail49Text" , @"Would you like to purchase some of my stuff? I have no need for it …
				
				Nina"},

                {"tubemail49Demand" , "I'll make you a good offer! What do you say? Do we have a deal?"},

                {"tubemail50Title" , "Money for Parts?"},

                {"tubemail50Text" , @"Would you like to purchase some of my stuff? I have no need for it …
				
				Kyle"},

                {"tubemail50Demand" , "I'll make you a good offer! What do you say? Do we have a deal?"}

            }

        },

        {

            "Tutorial", new Dictionary<string, string>

            {

                { "Text_4_1_1" , "Welcome to Lorberix Highschool"},

                { "Text_4_1_2" , "Our attempts at cheating haven\'t gone unnoticed"},

                { "Text_4_1_3" , "One of your fellow students has an OFFER to make you guys"},

                { "Text_4_1_4" , "Tap on the OFFER."},

                { "Text_4_2_1" , "All right! Carl wants our help in this test"},

                { "Text_4_2_2" , "He is providing us with all the necessary INFORMATION"},

                { "Text_4_2_3" , "The TIME LIMIT"},

                { "Text_4_2_4" , "The DIFFICULTY LEVEL"},

                { "Text_4_2_5" , "And the OPPONENTS we will be facing"},

                { "Text_4_4_3" , "Teachers sometimes even use SPECIAL ABILITIES during a test, so be careful."},

                { "Text_4_2_6" , "If you are ready, ACCEPT the offer and help that poor fellow!"},

                { "Text_4_3_1" , "There is Carl, our CLIENT! For starters, we place our TEAM"},

                { "Text_4_3_2" , "TAP on EMPTY DESKS to open the team selection."},

                { "Text_4_3_4" , "Place ALL your cheaters on EMPTY DESKS. The NERD should sit as close to the CLIENT as possible!"},

                { "Text_4_3_15" , "Now that you have a SECOND SKILL you can EQUIP it"},

                { "Text_4_3_16" , "TAP on a character CARD in the lower right corner!"},

                { "Text_4_3_17" , "Every cheater has two skill SLOTS"},

                { "Text_4_3_18" , "You can see the available skills on the right side"},

                { "Text_4_3_19" , "DRAG and DROP skills from the right side into a skill slot"},

                { "Text_4_3_22" , "When you have finished your preparations, tap START to begin with the test."},

                { "Text_1_1_6" , "Don't worry about the teacher for now. He's no real danger"},

                { "Text_1_1_1" , "There is Carl, our CLIENT" },

                { "Text_1_1_2" , "He won't pass this test without our help" },

                { "Text_1_1_3" , "Do you see the BUBBLE?" },

                { "Text_1_1_4" , "He is telling us which ANSWERS he needs" },

                { "Text_1_1_5" , "Our job is to FIND and BRING him those ANSWERS" },

                { "Text_1_9_1" , "Unfortunately, none of the students are willing to help us right now" },

                { "Text_1_9_2" , "Lucky for us, the CHEERLEADER is part of our team" },

                { "Text_1_9_3" , "She can PERSUADE students to help us" },

                { "Text_1_3_2" , "TAP and HOLD your finger on the CHEERLEADER and DRAW a PATH to one of the MARKED POSITIONS!" },

                { "Text_1_4_1" , "Good! You can STOP moving characters by TAPPING on them again" },

                { "Text_1_4_2" , "TAP on the CHEERLEADER to access her SKILLS." },

                { "Text_1_4_3" , "TAP on CHARM to select the skill." },

                { "Text_1_5_1" , "And now TAP on the STUDENT to START persuading!" },

                { "Text_1_9_7" , "Great! The student has AGREED to HELP us for a short time" },

                { "Text_1_9_8" , "She shows us what ANSWERS she has available" },

                { "Text_1_10_1" , "MOVE the CHEERLEADER back to her DESK!" },

                { "Text_1_10_2" , "Now the NERD can COPY the answers from that student" },

                { "Text_1_10_3" , "Move the NERD next to the student and use his skill COPY!" },

                { "Text_1_5_2" , "Excellent! As you can see, the NERD has copied the REQUIRED ANSWERS" },

                { "Text_1_10_4" , "Now get him back to his desk and PASS ON the answers to the CLIENT." },

                { "Text_1_7_3" , "Select his skill PASS NOTES." },

                { "Text_1_7_5" , "Now TAP on the PERSUADED student to ADD her to the chain." },

                { "Text_1_7_6" , "And finally TAP on the CLIENT to START the chain." },

                { "Text_1_7_7" , "Yeah! The answers have reached the CLIENT! Only PERSUADED students pass on answers" },

                { "Text_1_8_1" , "But the client also has problems with ANOTHER PART of the test" },

                { "Text_2_1_2" , "Unfortunately, some students are working for the teacher" },

                { "Text_2_1_3" , "Those are called TEACHER\'S PETS" },

                { "Text_2_1_4" , "They try to CATCH cheaters and REPORT them to the teacher" },

                { "Text_2_1_5" , "Look, THERE is one of them" },

                { "Text_2_1_6" , "Teacher\'s Pets are NOT ALWAYS active" },

                { "Text_2_1_7" , "You can ANTICIPATE their awareness, if you pay attention" },

                { "Text_2_1_8" , "Look, it\'s ACTIVATING! Those blinking HORNS are your WARNING" },

                { "Text_2_1_9" , "But don\'t worry, the JOCK can help us out" },

                { "Text_2_1_10" , "Use his skill SPITBALL to distract the TEACHER\'S PET." },

                { "Text_2_1_11" , "See? The teacher's pet is DISTRACTED which buys us some time" },

                { "Text_1_14_1" , "TEAMWORK is the key to successful cheating" },

                { "Text_1_14_2" , "The CHEERLEADER PERSUADES the students first" },

                { "Text_1_14_3" , "The NERD COPIES the answers and PASSES THEM ON to the CLIENT" },

                { "Text_1_14_4" , "And the JOCK keeps an eye on the teacher and DISTRACTS him" },

                { "Text_1_14_6" , "As a last resort, I also have an ace up my sleeve" },

                { "Text_1_14_7" , "ONCE during an exam you can trigger a FIRE ALARM, distracting all opponents" },

                { "Text_1_14_5" , "Now use your TEAM to FIND and BRING the last answers to the CLIENT!" },

                { "Text_1_15_1" , "Outstanding job! The CLIENT passed the test with our help and is VERY thankful" },

                { "Text_4_5_2" , "After every test you get a DEBRIEFING from me" },

                { "Text_4_5_3" , "The GRADE is the marker of your overall performance. It ranges from A+ to C" },

                { "Text_4_5_4" , "An F means that the CLIENT has FAILED the test" },

                { "Text_4_5_5" , "The number of DETECTIONS" },

                { "Text_4_5_6" , "and the NEEDED TIME influence your grade" },

                { "Text_4_5_7" , "For completed exams you receive a REWARD" },

                { "Text_4_5_8" , "EXPERIENCE POINTS will let your team develop more and ADVANCED CHEAT ABILITIES" },

                { "Text_4_5_9" , "You can use MONEY to further invest in your team" },

                { "Text_5_3_1" , "Now you really know the drill! Keep it up and try to HELP some more STUDENTS! I'll be in touch." },

                { "Text_1_11_1" , "Watch out! The TEACHER starts moving" },

                { "Text_1_11_2" , "He will try to STOP our CHEATING" },

                { "Text_1_11_3" , "But don't worry, the JOCK can take care of it." },

                { "Text_1_11_4" , "Use his skill SPITBALL to distract the teacher" },

                { "Text_1_11_5" , "YEAH! This buys us some valuable TIME until he CONTINUES his patrol" },

                { "Text_HighshoolMap_1" , "Well, now that you know what we are up to" },

                { "Text_HighshoolMap_2" , "Try to HELP some more STUDENTS" },

                { "Text_HighshoolMap_3" , "As you can see there are already NEW CRIES FOR HELP" },

                { "Text_HighshoolMap_4" , "Keep it up! HELP your fellow students! I'll keep in touch!" },

                { "Text_AdvancedMission_1" , "Miss Goodheart sometimes FINDS OUT and tells us which students the PRINCIPAL wants to fail" },

                { "Text_AdvancedMission_2" , "In those cases there can be MULTIPLE clients and you CAN'T CHOOSE your desks" },

                { "Text_AdvancedMission_3" , "Despite Miss Goodheart being on OUR SIDE now she still has to act like nothing has changed" },

                { "Text_AdvancedMission_4" , "So don't get busted by her!" },

                { "ContinueTutorial", "Continue"}

            }

        },

        {

            "UI", new Dictionary<string, string>

            {

                {"Loading" , "Loading ..." },

                {"GameTitle" , "Cheats 4 Hire"}

            }

        },

        {

            "UIPopupAchievement", new Dictionary<string, string>
            {

                {"GameProgress" , "Progress" },

                {"Missions" , "Exams" },

                {"CheatersClub" , "Clubroom" },

                {"Resource" , "Resources" },

                {"Other" , "Misc" },

                {"Overall" , "Overall" },

                {"Share" , "Share"},

                {"FacebookShareTitle" , "Cheats 4 Hire - {AchievementName}"},

                { "FacebookShareText" , "{FacebookUserName} has unlocked the achievement \'{AchievementName}\'." },

                {"FacebookShareSubTitle" , "Cheats 4 Hire | {Episode}"}

            }

        },

        {

            "UIPopupChapterPreview", new Dictionary<string, string>

            {
                {"NextTime" , "Next time on Cheats 4 Hire" },

                {"Chapter" , "Episode" },

                { "ReturnToHighshoolMap" , "Return to highschool" },

                { "BuyNow" , "Buy Now!" },

                { "Adfree" , "Ad free" },

                { "Go" , "Go!" },

                { "Chapter2Preview" , "The cheaters are introduced to their new clubroom and the principal is getting suspicious.\n\nDon't miss this new and exciting episode!\n\n\nNEW FEATURES:\n- New CLUBROOM for your team\n- 11 new EXAMS\n- 1 new TEACHER\n- 3 new handicraft OFFERS\n- New CUTSCENES" },

                { "Chapter3Preview" , "The Cheater's Club is on the verge of being uncovered. The future of Joseph and his gang is hanging by a thread.\n\nDon't miss this new and exciting episode!\n\n\nNEW FEATURES:\n- 12 new EXAMS\n- 1 new TEACHER\n- 1 new CLASSROOM\n- 4 new handicraft OFFERS\n- New CUTSCENES" },

                { "Chapter4Preview" , "After learning about the principal's evil scheme, the Cheater's Club works even harder to prevent it from happening. But the principal still has an ace up his sleeve...\n\nDon't miss this new and exciting episode!\n\n\nNEW FEATURES:\n- 12 new EXAMS\n- 1 new TEACHER\n- 1 new CLASSROOM\n- 4 new handicraft OFFERS\n- New CUTSCENES" },

                {"Chapter5Preview" , "Final exams are drawing near and there's not much time left for the Cheater's Club to stop the principal.\n\nDon't miss this new and exciting episode!\n\n\nNEW FEATURES:\n- 11 new EXAMS\n- 1 new TEACHER\n- 4 new handicraft OFFERS\n- New CUTSCENES" }

            }

        },
        {

            "UIPopupChapterSummary", new Dictionary<string, string>

            {
                {"ChapterGrade" , "Grade point average"},

                {"Continue" , "Continue"},

                {"ExamsPassed" , "Exams:"},

                {"XPGained" , "Experience:"},

                {"DollarEarned" , "Dollars:"},

                { "ResourcesGathered" , "Resources:"},

                {"GadgetsCrafted" , "Gadgets:"},

                { "AchievementsUnlocked" , "Achievements:"},

                {"ChapterDone" , "Episode Finished"},

                {"FacebookShareTitle" , "Cheats 4 Hire - {EpisodeName}"},

                { "FacebookShareText" , "{FacebookUserName} has just successfully completed episode {EpisodeNumber} - \'{EpisodeName}\'. He passed {MissionAmount} exams and achieved a grade point average of {OverallGrade}."},

                {"FacebookShareSubTitle" , "Cheats 4 Hire | {Episode}"}

            }

        },

        {

            "UIPopupCheats", new Dictionary<string, string>

            {
                {"Title" , "Cheats"},

                { "SubTitle" , "El barto was here!"},

                { "CheatButtonPlus100Dollar" , "+100$"},

                { "CheatButtonPlus1000Dollar" , "+1000$"},

                { "CheatButton0Dollar" , "0$"},

                { "CheatButtonMinus100Dollar" , "-100$"},

                { "CheatButtonMinus1000Dollar" , "-1000$"},

                { "ResetCheatersClubLocations" , "Reset Cheaters Club Locations"},

                {"ResetSkills" , "Reset Skills" },

                {"SkillPoints" , "Skill Points" },

                { "CheatButtonPlus1SkillPoint" , "+1 SP"},

                { "CheatButtonMinus1SkillPoint" , "-1 SP" },

                { "CheatButtonResetPlayerPrefs" , "Reset Game Data" },

                { "CheatButtonResetMissions" , "Reset Missions" },

                { "CheatButtonPlus1Resource" , "+1 Res" },

                { "CheatButtonPlus100Resource" , "+100 Res" }

            }

        },

        {

            "UIPopupHelp", new Dictionary<string, string>

            {

                { "TabFirst" , "Controls"},

                {"TabSecond" , "Highschool" },

                {"TabThird" , "Exams" },

                {"TabFourth" , "Teamwork" },

                {"TabFifth" , "Clubroom" },

                {"ControlsMoveCharacterHeadline" , "Move a character"},

                {"ControlsMoveCharacterText" , "Tap and hold your finger on characters and draw a path to the desired position. Lift your finger to start the movement."},

                {"ControlsStopCharacterHeadline" , "Stop a character" },

                {"ControlsStopCharacterText" , "Tap on moving characters to stop their movement." },

                {"ControlsUsingSkillsHeadline" , "Using skills" },

                {"ControlsUsingSkillsText" , "Tap on characters to open the skill menu and choose a skill. Select a target to start the skill." },

                {"HighschoolClubroomEntranceHeadline" , "Clubroom entrance"},

                {"HighschoolClubroomEntranceText" , "Leads to the secret clubroom" },

                {"HighschoolAchievementHeadline" , "Achievements" },

                {"HighschoolAchievementText" , "Opens the achievement screen"},

                {"HighschoolSettingsHeadline" , "Settings"},

                {"HighschoolSettingsText" , "Grants access to the game settings"},

                {"HighschoolAvailableExamsHeadline" , "Available exams"},

                {"HighschoolAvailableExamsText" , "Shows the current exams and their difficulty"},

                {"HighschoolPlayerProgressHeadline" , "Progress"},

                {"HighschoolPlayerProgressText" , "Shows the current episode, grade point average and completed exams" },

                {"HighschoolMoneyHeadline" , "Money" },

                {"HighschoolMoneyText" , "Shows the amount of earned money" },

                {"HighschoolDollarHeadline" , "Shop"},

                {"HighschoolDollarText" , "Buy new episodes and resources in the ingame shop"},

                {"ExamsPauseHeadline" ,"Pause"},

                {"ExamsPauseText" , "Tap to pause the game"},

                {"ExamsClientHeadline" , "Client"},

                {"ExamsClientText" , "The client has to pass the exam. He shows which answers he needs"},

                {"ExamsGadgetSlotHeadline" , "Gadget Slot" },

                {"ExamsGadgetSlotText" , "Available gadgets can be equipped in the gadget slot. Tap the icon to activate them" },

                {"ExamsJanitorHeadline" , "Janitor"},

                {"ExamsJanitorText" , "Use Joseph´s supporting skills by tapping the skill icons"},

                { "ExamsTimerHeadline" , "Timer" },

                {"ExamsTimerText" , "The timer shows the remaining time until the exam is over"},

                {"ExamsDetectionsHeadline" , "Detections" },

                {"ExamsDetectionsText" , "Red dots on the board indicate how often you have been detected" },

                {"ExamsAnswersHeadline" , "Answers"},

                {"ExamsAnswersText" , "Look for the required answers at your fellow students"},

                {"ExamsSkillProgressHeadline" , "Skill Progress" },

                {"ExamsSkillProgressText" , "The skill progress shows how long it takes for a skill to complete"},

                { "TeamworkPresureStudentsHeadline" , "1. Persuade Students"},

                {"TeamworkPresureStudentsText" , "Use the cheerleader to persuade students and find the correct answers."},

                {"TeamworkCopyHeadline" , "2. Copy Answers" },

                {"TeamworkCopyText" , "Use the Nerd to copy the required answers."},

                {"TeamworkPassOnAnswersHeadline" , "3. Pass on Answers"},

                {"TeamworkPassOnAnswersText" , "Use the Nerd to pass on the answers to the client."},

                {"TeamworkDistractOppositionHeadline" , "4. Distract Opposition" },

                {"TeamworkDistractOppositionText" , "Use the Jock to distract teachers and teacher’s pets."},

                {"TeamworkSupportHeadline" , "5. Support the Team" },

                { "TeamworkSupportText" , "Use Joseph’s abilities to support your team."},

                {"ClubroomResearchConsoleHeadline" , "Research Console"},

                {"ClubroomResearchConsoleText" , "Use the research console to get new skills and skill upgrades"},

                { "ClubroomWorkbenchHeadline" , "Workbench"},

                {"ClubroomWorkbenchText" , "Use the workbench to craft powerful gadgets"},

                {"ClubroomPracticeMissionHeadline" , "Practice Mission" },

                {"ClubroomPracticeMissionText" , "Test your skills in the training area" },

                {"ClubroomTrophySlotHeadline" , "Trophy slot" },

                {"ClubroomTrophySlotText" , "Tap a trophy slot to setup trophies in your clubroom" },

                {"ClubroomExitHeadline" , "Exit"},

                {"ClubroomExitText" , "Tap to return to the highschool" },

                {"ClubroomDiaryHeadline" , "Diary" },

                {"ClubroomDiaryText" , "Use the diary to replay exams, get information about teachers, replay cutscenes and setup gadgets"},

                {"ClubroomCharacterHeadline" , "Characters" },

                {"ClubroomCharacterText" , "Tap on characters to access their details"}

            }

        },

        {

            "UIPopupJanitorsDiary", new Dictionary<string, string>
            {
                { "ClubLevel" , "Club Level: {level}"},

                { "UpgradeCosts" , "Costs: {costs} $"},

                { "Achievements" , "{achievements} Achievements"},

                {"ResearchConsoleLevel" , "Research Console: Level {level}"},

                { "WorkBenchLevel" , "Workbench: Level {level}"},

                { "MoneyAmount" , "The club owns {money} Dollar"},

                {"NerdName" , "Neville"},

                {"JockName" , "Brett"},

                {"CheerleaderName" , "Ashley"},

                {"JanitorName" , "Joseph"},

                {"CheaterInfo" , "{name}: Level {level} with {abilitys} {abilityWord}"},

                {"abilityWordSingle" , "ability"},

                { "abilityWordMulti" , "abilities"},

                { "TeacherNameDistracted" , "Mr. Sloan"},

                { "TeacherAgeInfoDistracted" , "51 Years old"},

                { "TeacherAdditionalInfoDistracted" , @"- absentminded
					- easily distracted"},

                { "TeacherSkillInfoDistracted" , @"	Skill 1 - LULLABY:
						Mr. Sloan's lazyness affects students. Copying takes longer! 
						
						Skill 2 - HEARING AID:
						Mr. Sloan can extend his sight by using his hearing aid.
						
						Skill 3 - COMPENSATE:
						Mr. Sloan has a chance to increase his sight and walk speed after each distraction. 
				"},

                {"TeacherNameWatchdog" , "Mrs. Strickler"},

                {"TeacherAgeInfoWatchdog" , "62 Years old"},

                {"TeacherAdditionalInfoWatchdog" , @"- very strict
					- favours teacher's pets"},

                {"TeacherSkillInfoWatchdog" , @"	Skill 1 - RELENTLESS:
						Mrs. Strickler catching Neville copying intimidates the other student. They must be persuaded again.
						
						Skill 2 - PET BUFF:
						Mrs. Strickler can increase the awareness of teacher's pet's.
						
						Skill 3 - BRAINWASH:
						Mrs. Strickler can transform students into a teacher's pet for a short time.
				"},

                {"TeacherNameLovebottom" , "Ms. Goodheart"},

                {"TeacherAgeInfoLovebottom" , "28 Years old"},

                {"TeacherAdditionalInfoLovebottom" , @"- very popular with students
					- has a heart of gold"},

                {"TeacherSkillInfoLovebottom" , @"	Skill 1 - LOVELY:
						Miss Goodheart is the most popular teacher in highschool. Students are less willing to cheat. Passing notes takes longer.
						
						Skill 2 - SPECIAL GLASSES:
						Miss Goodheart can extend her sight by using her special glasses.
						
						Skill 3 - BURIED IN THOUGHT:
						Miss Goodheart sometimes stops and is deeply in thoughts. Her awareness during that time is zero.
				"},

                {"TeacherNameHeadmaster" , "Mr. Cunningham"},

                {"TeacherAgeInfoHeadmaster" , "42 Years old"},

                {"TeacherAdditionalInfoHeadmaster" , @"- cunning to the core
					- won't stop at nothing"},

                {"TeacherSkillInfoHeadmaster" , @"	Skill 1 - OBSERVER:
						The principal knows exactly which students he wants to fail and pays special attention to them.
						
						Skill 2 - FALSE FRIEND:
						The principal gives false answers to the client. The client loses answers.
						
						Skill 3 - FURY:
						When the principal has been distracted he gets really angry. All his senses and his walk speed are enhanced!
						
						Skill 4 - IMMUNITY:
						The principal massively increases his awareness, making him undistractable for some time!
				"},

                {"TeacherNameDrillInstructor" , "Mr. Jackson"},

                {"TeacherAgeInfoDrillInstructor" , "45 Years old"},

                {"TeacherAdditionalInfoDrillInstructor" , @"- war veteran
					- intimidates students"},

                {"TeacherSkillInfoDrillInstructor" , @"	Skill 1 - INTIMIDATOR:
						Being a badass teacher, students are afraid of Mr. Jackson. Persuading students takes longer.
						
						Skill 2 - DEMOTIVATIONAL SPEECH:
						Mr. Jackson talks students out of helping cheaters. They must be persuaded again.
						
						Skill 3 - PUNISHER:
						When Mr. Jackson catches Neville he loses all his already collected answers. 
				"},

                {"Chapter1Headline" , "The Beginning"},

                {"Chapter1InfoText" , "Joseph the Janitor assembles a team of cheaters to help other students passing their exams and taking revenge on his arch-nemesis: The principal!"},

                {"Chapter2Headline" , "The Cheater's Club"},

                {"Chapter2InfoText" , "The team is introduced to their new clubroom and the principal is getting suspicious."},

                { "Chapter3Headline" , "A Force of Good"},

                {"Chapter3InfoText" , "The Cheater's Club is revealed by Miss Goodheart and the future of Joseph and his gang is hanging by a thread."},

                {"Chapter4Headline" , "It's getting tough"},

                {"Chapter4InfoText" , "After learning about the principal's evil scheme the Cheater's Club tries everything to stop him. But the principal has a surprise..."},

                {"Chapter5Headline" , "The final exams"},

                {"Chapter5InfoText" , "The end of the school year is drawing near and the final exams are waiting for the Cheater's Club."},

                {"MaxClubLevel" , "Maximum Level"},

                {"IndexPageHeadLine" , "Cheater's Club Diary"},

                {"Grade" , "Grade"},

                {"MissionsGradeSummary" , "Summary"},

                { "NotImprovedText" , "Sorry! You haven't improved your results. Maybe next time!"},

                { "MenuChapter1" , "Episode 1"},

                { "MenuChapter2" , "Episode 2"},

                { "MenuChapter3" , "Episode 3"},

                { "MenuChapter4" , "Episode 4"},

                { "MenuChapter5" , "Episode 5"},

                { "MenuIndex" , "Index"},

                { "MenuTeacher" , "Teachers"},

                { "CutsceneMissionItemName" , "Cutscenes"}

            }

        },

        {
            "UIPopupMainMenu", new Dictionary<string, string>
            {
                { "Continue" , "Continue"},

                {"NextChapter" , "Next Episode"},

                {"NewGame" , "New Game"},

                { "Shop" , "Shop" }

            }

        },

        {
            "UIPopupMissionBriefing", new Dictionary<string, string>
            {
                { "MissionDetails" , string.Empty },

                {"Goal" , "Goal:"},

                {"TimeLimit" , "Time Limit:"},

                {"Classroom" , "Classroom:"},

                {"Difficulty" , "Difficulty:"},

                { "Declined" , "Decline" },

                {"Accepted" , "Accept"},

                { "TeachersPet" , @"Teacher's
				Pet"}

            }

        },

        {
            "UIPopupMissionDebriefing", new Dictionary<string, string>
            {
                { "PostItText1" , @"Thank you SO much guys! You saved my day!
				
				You're AWESOME!"},

                { "PostItText2" , @"You are the best!!! Nodody fools the teachers like you guys!
				
				I really passed this test! See ya! :)"},

                { "PostItText3" , @"OMG! That was so cool! The way you tricked the teacher totally made my day! HAHAHA!
				
				Thx!"},

                { "PostItText4" , @"You really did it! Thx a lot for your help! Without you I would have been screwed!
				
				Cya around guys"},

                { "PostItText5" , @"Thanks for SAVING me!
				
				I won't forget this! I'll tell everybody how cool you guys are!"},

                { "PostItText6" , @"Cheats 4 Hire delivered! SWEET! I'm blown away!
				
				Thank you SO much!"},

                { "PostItText7" , @"NICE ONE! 
				
				The teachers don't stand a chance against you! Now I can relax… Until the next test ;-)"},

                { "PostItText8" , @"From now on, if you ever need anything just ask! Really! I mean it!
				
				THANKS!!!!!!!"},

                { "PostItText9" , @"WOW! Your teamwork is totally awesome! You're like the three musketeers!
				
				You saved my bacon, guys!"},

                { "PostItText10" , @"HA! My lunch money has been a brilliant investment! Thank you so much!"},

                { "PostItText11" , @"BOOM! That was amazing work! Now I can hand my parents a GOOD grade for a change! You're the best!"},

                { "PostItText12" , @"A BIG THANKS to all of you. You're the real heroes of highschool!"},

                { "PostItText13" , @"Score! You totally conned the teacher! Great job, and a biiiiiiig hug for you guys! ;-)"},

                { "PostItText14" , @"It's always a pleasure to watch you guys. Nobody can cheat like you! 
				
				Thx a lot!"},

                { "PostItText15" , @"If you need good grades, in your highschool life… Who you gonna call? GRADEBUSTERS! :-)"},

                { "PostItText16" , @"Good grades feel soooooo good! You made yourself a new fan! :)
				
				THANK YOU!"},

                { "PostItText17" , @"The others have been right. You're absolutely brilliant! Keep it up!"},

                { "PostItText18" , @"Totally cool guys! Can I hire you again? 
				
				Please? ;)"},

                { "PostItText19" , @"WOW! I didn't get an F! That's a new experience for me!
				
				You are SO awesome!"},

                { "PostItText20" , @"Perfect! That couldn't have gone better! The rumors about you are no rumors after all!"},

                {"Grade" , "GRADE:"},

                { "Successful" , "Mission successful"},

                {"Failed" , "Mission failed"},

                { "Result" , "Result"},

                { "EmployerPassed" , "Client passed:"},

                {"Detected" , "Detected:"},

                {"NeededTime" , "Needed time:"},

                {"Reward" , "Reward"},

                {"Replay" , "Replay"},

                {"Continue" , "Continue"},

                {"Exit" , "Exit"},

                {"Practice" , "Skill comes with practice!"},

                {"FacebookShareTitle" , "Cheats 4 Hire - {MissionName}"},

                { "FacebookShareText" , "{FacebookUserName} has just passed the {ExamType} \'{MissionName}\' with grade {Grade} in only {NeededTime} minutes. He was busted {Detections}x by the teacher."},

                {"FacebookShareSubTitle" , "Cheats 4 Hire | {Episode}"}

            }

        },

        {
            "UIPopupPause", new Dictionary<string, string>

            {
                {"Settings" , "Settings"},

                {"Paused" , "Paused"},

                {"Continue" , "Continue"},

                {"Restart" , "Restart"},

                {"Exit" , "Exit"},

                {"SkipTutorial" , "Skip Tutorial"},

                { "GiveUp" , "Give up?"},

                {"NoChance" , "No chance!"}

            }

        },

        {
            "UIPopupResearchLaboratory", new Dictionary<string, string>
            {
                {"Title" , "Research Console"},

                {"WelcomeHeadline" , "Welcome, Cheater!"},

                {"WelcomeText" , @"-- RESEARCH new skills and skill UPGRADES for your team
				
				-- Requires SKILL POINTS. LEVEL UP your team to earn skill points
				
				-- UPGRADE the Research Console for advanced skill upgrades
				
				-- TAP on a team member to open their RESEARCH PANEL"},

                {"Upgrade" , "UPGRADE"},

                { "Level" , "Level : "},

                {"NextUpgrade" , "Next upgrade: "},

                {"MaxUpgrade" , "Maximum level reached"},

                {"UpgradeHeadline" , "Next Upgrade"},

                {"UpgradeText" , @"-- Upgrading the Research Console grants access to new upgrades.
				
				-- You have to spend {money}$ for the next upgrade.
				
				-- Do you want to upgrade the Research Console now?"},

                {"UpgradeTextMoney" , @"-- You don't have enough money to upgrade the Research Console.
				
				-- Earn more money by helping students to pass their tests."},

                {"UpgradeTextClubLevel" , @"-- The level of the clubroom is too low.
				
				-- Upgrade the clubroom at Joseph's desk first!"},

                {"UpgradeConfirm" , "<ACCEPT>" },

                {"UpgradeDecline" , "<Cancel>" },

                {"Level2" , "LEVEL 2"},

                {"Level3" , "LEVEL 3"},

                {"Level4" , "LEVEL 4"},

                {"RequiresSkill" , "Requires the skill \"{skill}\""},

                {"RequiresConsoleUpgrade" , "Requires research console level {level}"},

                {"RequiresSkillUpgrade" , "Requires skill level {level}"},

                {"RequiresSkillPoints" , "You don't have enough skill points"},

                {"CurrentSkillLevel" , "Current skill level: {level}"},

                {"UpgradeSkill" , "<UPGRADE>"},

                { "UpgradeSkillPointRequirements" , "Skill Point cost: {skillPoints}" }

            }

        },

        {
            "UIPopupSettings", new Dictionary<string, string>
            {
                {"Settings" , "Settings"},

                {"Language" , "Language"},

                {"Credits" , "Credits"},

                { "OtherGames" , "Other Games"},

                {"BackToMainMenu" , "Back to main menu"},

                {"Continue" , "Continue"},

                {"English" , "English"},

                {"German" , "German"},

                {"Infos" , "Info" }

            }

        },

        {
            "UIPopupShop", new Dictionary<string, string>
            {
                {"Title" , "Shop" },

                { "BuyItem" , "Buy now" },

                { "MoreChapter" , "Episodes" },

                { "MoreResources" , "Resources" },

                { "ChapterCategoryDescription" , "Buy new episodes to follow the adventures of Joseph and his gang of cheaters and their fight against the principal." },

                { "ResourcesCategoryDescription" , "Buy additional resources to craft the powerful gadgets that can make the difference between failure and success." },

                { "Restore" , "Restore purchases" },

                { "PackageIncludes" , "Package contains:" },

                { "ErrorMessageClose" , "CLOSE" },

                { "ProductListFailed" , "Failed to connect to the store. Please try again later." },

                { "PurchaseFailed" , "Failed to complete the purchase. Please try again later." },

                { "RestoreFailed" , "Failed to restore the purchase data. Please try again later." }

            }

        },

        {
            "UIPopupSkillSet", new Dictionary<string, string>
            {
                {"Team" ,"TEAM" },

                { "Skills" , "Skills" },

                { "SkillSelectionHelp" ,"Drag and drop skills into the skill slots ..." },

                { "ShortSkillLevel" , "LVL" }

            }

        },

        {
            "UIPopupTermsOfRightsInfo", new Dictionary<string, string>
            {
                {"Title" , "Info" },

                { "TermsLink" , "Terms and conditions" },

                {"PrivacyLink" , "Provacy policys" },

                {"CloseBottom" , "Got it!" },

                {"TermsData" , @"
				Allgemeine Geschäftsbedingungen

Dieses Spiel wird von der Lorberix Games GmbH, Musterstr. 1, 12345 Musterstadt – im Folgenden LORBERIX GAMES genannt – betrieben. Die im Rahmen dieses Spiels erbrachten Dienstleistungen werden ausschließlich auf Ba-sis dieser Allgemeinen Geschäftsbedingungen (AGB) erbracht.

	Inhaltsverzeichnis:	
§ 1	Geltungsbereich .......................................................................		1
§ 2	Änderung der AGB durch LORBERIX GAMES ..................................	2
§ 3	Leistungsbeschreibung ..............................................................		3
§ 4	Abschluss des Spielnutzungsvertrag und Eröffnung eines Spiel-	
	Account durch kostenlose Registrierung ......................................	4
§ 5	Kostenpflichtiger Erwerb von Credits ...........................................	5
§ 6	Nutzungsrecht an Credits ..........................................................		6
§ 7	Widerrufsbelehrung ..................................................................		7
§ 8	Aufrechnung, Zurückbehaltungsrechte ........................................	8
§ 9	Premium-Features ....................................................................		8
§ 10	Spielgeld .................................................................................		9
§ 11	Verpflichtungen des Nutzers ....................................................		10
§ 12	Mängel des Spiels ...................................................................		12
§ 13	Haftung der LORBERIX GAMES ..................................................		13
§ 14	Laufzeit, Kündigung ................................................................		14
§ 15	Datenschutz, Werbung ............................................................		14
§ 16	Schlussbestimmungen ............................................................		15
	§ 1	Geltungsbereich	

(1) Der Geltung etwaiger Geschäftsbedingungen der Nutzer des Spiels (nach-stehend „Nutzer“) wird hiermit ausdrücklich widersprochen. Etwaige Ge-schäftsbedingungen von Nutzern gelten nur dann, wenn LORBERIX GAMES diesen ausdrücklich schriftlich zugestimmt hat.

(2) Zusätzlich zu diesen AGB gelten die jeweilig anwendbaren Spielregeln, die jeweilig anwendbaren Forenregeln, die Datenschutzbestimmungen und die Spielanleitung für das Spiel, die auf der Website des Spiels aufgeführt sind.

(3) Diese AGB werden ausschließlich auf den Websites des Spiels veröffent-licht. Der Nutzer kann sie in seinen Arbeitsspeicher laden, auf einen dau-erhaften Datenträger speichern oder ausdrucken. Ferner sind diese AGB auch bei LORBERIX GAMES gespeichert. Auf schriftliche Anfrage des Nutzers können die AGB per E-Mail zugesandt werden.

(4) Die AGB gelten für alle Nutzer des Spiels. Mit Abschluss des Spielnut-zungsvertrags akzeptiert der Nutzer diese als verbindlich. Bei der Anmel-dung zum Spiel wird der Nutzer aufgefordert, den AGB zuzustimmen. Sie gelten für jedwede Nutzung des Spiels.

 
(5) LORBERIX GAMES bietet das Spiel ausschließlich Verbrauchern im Sinne von § 13 BGB an. Die Nutzung des Spiels zu Erwerbszwecken oder sonstigen gewerblichen Zwecken ist ausgeschlossen. Spielberechtigt sind alle Perso-nen, die zum Zeitpunkt der Anmeldung zum Spiel das 18. Lebensjahr voll-endet haben. Minderjährige, die das 18. Lebensjahr noch nicht vollendet haben, sind nur dann spielberechtigt, wenn das Einverständnis des gesetz-lichen Vertreters vor der Anmeldung zum Spiel vorliegt. Mit der Anmel-dung zum Spiel versichert der Nutzer ausdrücklich, dass er das 18. Le-bensjahr vollendet hat bzw. - bei jüngeren Nutzern - das Vorliegen der Zu-stimmung des gesetzlichen Vertreters. LORBERIX GAMES kann bestimmen, dass auch die Zustimmung des gesetzlichen Vertreters nicht ausreicht.

§ 2	Änderung der AGB durch LORBERIX GAMES

(1) LORBERIX GAMES behält sich das Recht vor, diese AGB mit Wirkung für die Zukunft jederzeit zu ändern oder zu ergänzen, sofern dies aus triftigen Gründen notwendig erscheint (insbesondere Anpassungen an die Rechts-und Gesetzeslage oder an neue technische Entwicklungen, Schließen von Regelungslücken, Erweiterung des Leistungsspektrums von LORBERIX GA-MES). Wird durch die Änderung das vertragliche Gleichgewicht zwischen den Parteien erheblich gestört, so unterbleibt die Änderung.

(2) Änderungen an diesen AGB werden dem Nutzer in geeigneter Weise durch Benachrichtigung mitgeteilt. Die Benachrichtigung erfolgt entweder auf der Website von LORBERIX GAMES, durch die Öffnung eines besonderen Fens-ters beim Einloggen auf der Spielplattform, durch Zusendung einer sog. Ingame Message an den spielereigenen Spiel-Account oder durch Zusen-dung einer E- Mail an die vom Nutzer angegebene E-Mail Adresse. In jedem Fall wird der Nutzer auch beim nächsten Einloggen über die Änderung durch eine hervorgehobene Benachrichtigung informiert.

(3) Der Nutzer kann nach Benachrichtigung und Kenntnisnahmemöglichkeit innerhalb von einem (1) Monat den Änderungen der AGB schriftlich wider-sprechen. Unter anderem kann der Nutzer eine E-Mail an legal@publisher.example senden, in der er seinen Widerspruch erklärt.

(4) Widerspricht der Nutzer den geänderten AGB nicht innerhalb der Frist von einem (1) Monat nach Unterrichtung und Kenntnisnahmemöglichkeit ge-genüber LORBERIX GAMES, so werden die geänderten oder ergänzten AGB ihm gegenüber wirksam.

(5) Widerspricht der Nutzer fristgemäß, so ist LORBERIX GAMES berechtigt, den Vertrag fristlos zu kündigen, mit der Folge, dass der Spiel-Account ge-löscht wird. Bis zur Vertragsbeendigung gelten die ursprünglichen AGB fort. In diesem Fall kann der Nutzer verlangen, dass das für bereits freige-schaltete und nicht verwendete Credits (siehe §§ 5, 6) entrichtete Entgelt zurückerstattet wird oder diese Credits auf eine andere Spielwelt übertra-gen werden; dabei werden Credits nur auf Spielwelten des selben Spiels und derselben Landesversion übertragen, von denen aus sie erworben worden sind. Für bereits freigeschaltete Premium-Features (siehe § 9), de-ren Nutzungsdauer zum Zeitpunkt der Einstellung des Spiels oder der Spielwelt noch nicht begonnen hat, kann der Nutzer die Erstattung der eingesetzten Credits verlangen. Für bereits freigeschaltete Premium-Features, deren Nutzungsdauer zum Zeitpunkt der Einstellung des Spiels
 
oder der Spielwelt bereits begonnen hat, werden die eingesetzten Credits nicht zurückerstattet.

(6)	LORBERIX GAMES wird in der Unterrichtung über die Änderungen auf die Möglichkeit des Widerspruchs und der Kündigung, die Frist und die Rechts-folgen, insbesondere hinsichtlich eines unterbliebenen Widerspruchs, be-sonders hinweisen. 



§ 3	Leistungsbeschreibung

(1) Die Leistung von LORBERIX GAMES besteht aus der Zurverfügungstellung der Websites des Spiels und der Zurverfügungstellung des Spiels selbst. LORBERIX GAMES bietet registrierten Nutzern das Spiel kostenlos in einer Form an, die die Spielbarkeit des Spiels ermöglicht; kostenlos ist dabei nur das Spiel selbst, für etwaige Zusatzkosten (etwa für Datenübermittlung, Hard- und Software) ist der Nutzer selbst verantwortlich. Darüber hinaus bietet LORBERIX GAMES dem Nutzer an, kostenpflichtige Credits zu erwer-ben, die den Nutzer dazu berechtigen, nach seinem Ermessen Premium-Features freizuschalten, die weitere Spielfunktionen und -möglichkeiten eröffnen und möglicherweise im Spiel und innerhalb des Spielgeschehens Vorteile verschaffen. Credits gelten nur für das Spiel, für die jeweilige Spielwelt und für den Spiel-Account, von denen aus sie erworben worden sind. Umtausch oder Rückgabe von Credits sind ausgeschlossen. Näheres zu Credits regeln §§ 5 und 6; näheres zu Premium-Features regelt § 9.

(2) Die Nutzung des Spiels steht nur solchen Nutzern offen, die zuvor über den Weg der Registrierung einen Spielnutzungsvertrag abgeschlossen und einen Spiel-Account erstellt haben. Die Nutzung des Spiels wird ab dem Zeitpunkt, zu dem ein Spielnutzungsvertrag abgeschlossen und LORBERIX GAMES für den Nutzer für die jeweilige Spielwelt einen Spiel-Account an-gelegt hat, ermöglicht. Der Nutzer erhält zu diesem Zweck ein einfaches und nicht übertragbares Recht zur Nutzung des Spiels in seiner kostenlo-sen Funktion und in der jeweils aktuellen Fassung. Der Nutzer hat keinen Anspruch auf Abschluss eines Spielnutzungsvertrags und Eröffnung eines Spiel-Accounts. Ein Nutzer darf unbeschadet abweichender Regelungen pro Spiel bzw. Spielwelt nur einen Spiel-Account haben. Näheres zum Ab-schluss des Spielnutzungsvertrags und zur Eröffnung eines Spiel-Accounts regelt § 4.

(3) Das Spiel bzw. die Spielwelten, der Wert der Credits sowie die Premium-Features werden laufend aktualisiert, angepasst, erweitert und verändert, um das Spiel für eine möglichst große Anzahl von Nutzern dauerhaft inte-ressant zu halten. Der Nutzer erhält dementsprechend nur ein Recht zur Nutzung des Spiels, der Credits bzw. der Premium-Features in der jeweils aktuellen Fassung. Ein Anspruch des Nutzers auf Aufrechterhaltung des Spiels, der Credits bzw. der Premium-Features in dem bei Vertragsschluss bestehenden Zustand besteht nicht.

(4) Das Spiel wird nach Ermessen von LORBERIX GAMES in einzelne Spielwel-ten unterteilt. Das Spiel bzw. einzelne Spielwelten werden nach Ermessen von LORBERIX GAMES in Spielrunden oder als dauerhaft sich fortentwi-ckelndes Spiel organisiert. Mit Ende einer Spielrunde wird die jeweilige Spielwelt gelöscht. Der Nutzer hat keinen Anspruch darauf, seine zu die-


§ 14 Laufzeit, Kündigung
(1)
Die Verträge zwischen dem N
utzer und
LORBERIX GAMES
über die Nutz
ung
der Basis
-
Version der
Spiel
welt
en
werden auf unbestimmte Zeit geschlo
s-
sen, sofern
nicht
in dem konkreten Angebot von
LORBERIX GAMES etwas anderes bestimmt ist.
(2)
D
er
Spiel
nutzungsvertrag
kann
von
beiden Seiten
jederze
it
ohne Angabe
von Gründen
mit sofortiger Wirkung
ordentlich
gekündigt werden
, sofern
nicht ausdrücklich eine befristete Laufzeit vereinbart worden ist
.
(3)
Das Recht der Parteien zur
außerordentlichen fristlosen
Kündigung des
Spiel
nutzungsvertrages
aus wicht
igem Grund
bleibt von den vorst
e
henden
Re
gelungen unberührt.
Die außerordentliche fristlose Kündigung aus wic
h-
tigem Grund ist nur unter Angabe von Gründen zulä
s
sig.
(4)
Unbeschadet des
§
11
(
8
)
ist
LORBERIX GAMES
zur Kündigung
des Spie
l-
nutzungsvertrags
aus wi
chtigem Grund
insbesondere
berechtigt, wenn
•
der Nutzer seinen
Spiel
-
Account
trotz
Mitteilung von LORBERIX
GAMES
für einen in den Spielregeln näher bezeichneten Zeitraum
nicht nutzt
;
•
der Nutzer Credits gegen echtes Entgelt tauscht oder handelt
.
(5)
Aus techni
schen Gründen erfolgt die endgültige Löschung der
Nu
t
zerdaten
und des
Spiel
-
Accounts erst mit einer Verzögerung von w
e
nigen Tagen.
(6)
Die Kündigung des Spielnutzungsvertrags und/oder des Spiel
-
Accounts
muss schriftlich erfolgen. Telefax oder E
-
Mail gelten al
s Schrif
t
form.
(7)
Wird der Spielnutzungs
vertag gekündigt, erfolgt
k
ein Umtausch von Spie
l-
geld
in echtes Geld; gleiches gilt
–
abgesehen von
§ 2 (
5
)
–
für
Credits
.
Hinsichtlich der Umwandlung von bereits freigeschalteten Premium
-
Features
in Credits
im Falle e
iner Kündigung siehe §
9
(7).
(8)
Durch die Löschung eines Spiel
-
Accounts wird die Wirksamkeit des g
e-
schlossenen Spielnutzungsve
r
trags nicht berührt.
§ 15
Datenschutz
,
Werbung
(1)
LORBERIX GAMES
wird alle persönlichen Daten, die der Nutzer im Laufe der
geschäftlichen
Beziehungen übermittelt, selbstverständlich streng vertra
u-
lich und unter Beachtung der geltenden Datenschutzbestimmungen b
e-
handeln.
(2)
Aus technischen Gründen ist eine Teilnahme am
Spiel
und
an den damit
zusammenhängenden Diensten
ohne die Speicherung der N
utzerdaten
nicht möglich. Der Nutzer stimmt der elektronischen Datenspeicherung
und
-
verarbeitung durch die Anmeldung zwecks Eröffnung eines
Spiel
-
Accounts
bzw. durch die
Nutzung der mit den
Spiel
en zusammenhänge
n-
den
Dienste
zu.
(3)
Wünscht ein
Nutzer
die kom
plette Löschung seiner Daten, so führt dies a
u-
tomatisch zu einer Löschung
aller
seine
r
Spiel
-
Accounts
, die
er
bei von
LORBERIX GAMES vertriebenen Spielen angelegt hat,
und
zur
Kündigung
des Spielnutzungsvertrags
.
15
(4)
Mit der Löschung des
Spiel
-
Accounts löscht
T
RAVIAN GAMES
die Daten des
Nutzers aus seinem System.
LORBERIX GAMES
bleibt jedoch berec
h-
tigt, auch nach der Löschung des
Spiel
-
Accounts den Nutzer we
i-
terhin per
E
-
Mail über Neuerungen zu unterrichten
(um z.B. nach
dem automatischen Ende einer Spielwelt den
Nutzer über neue
Spielweltenstarts zu informieren)
.
Der Zusendung solcher
E
-
Mail
s
kann der Nutzer jederzeit widersprechen
, ohne dass dafür Kosten
anfallen, abgesehen von den Kosten der Übermittlung des Wide
r-
rufs (zu den Basistarifen). Dem Nutzer wird auch
in jeder von
LORBERIX GAMES
übersandten Information und in jedem Newsle
t-
ter die Möglichkeit eingeräumt werden, den Erhalt weiterer Info
r-
mationen abzulehnen und einen entsprechenden Widerruf abz
u-
schicken.
(5)
Dem Nutzer ist bewusst, dass die
von
LORBERIX GAMES
betriebenen
Webs
i
tes und das
Spiel
möglicherweise
teilweise über Werbung finanziert
werden
können
.
Die D
aten
des Nutzers
können
auch dazu genutzt
werden, um
ihm
solche Werbebotschaften zu senden, die seinen
Interessen (basierend auf den Informationen, die
er
LORBERIX G
A-
MES
übermittelt hat sowie auf seinen Handlungen innerhalb der
von
LORBERIX GAMES
betriebenen Websites und
Spiel
e) entspr
e-
chen.
Diese
Einwilligung
kann selbstverständlich jederzeit schrif
t-
lich (z.B. per Email) widerrufen werden, ohne dass dafür
Kosten
anfallen, abgesehen von den Kosten der Übermittlung des Wide
r-
rufs (zu den Basistarifen). Dem Nutzer wird in jeder Werbebo
t-
schaft die Möglichkeit eingeräumt werden, den Erhalt weiterer I
n-
formationen abzulehnen und einen entsprechenden Widerruf abz
u-
sc
hicken.
(6)
Im Übrigen gilt die
LORBERIX GAMES
Datenschutzerklärung.
§ 16
Schlussbestimmungen
(1)
Für
diese
AGB
und
alle auf Basis dieser
AGB
abgeschlossenen Verträge gilt
das Recht der Bundesrepublik Deutschland. D
ie Anwendung des
UN
-
Kaufrecht über den Kauf beweglic
her Sachen
sowie der Kollisionsregeln
des deutschen internationalen Privatrechts ist ausgeschlo
s
sen
.
(2)
Sofern
der Nutzer seinen Wohnsitz oder gewöhnlichen Aufenthaltsort
a
u-
ßerhalb
der Bundesrepublik
Deutschland innehat
, ist der Sitz von
LORBERIX
GAMES
Gerich
tsstand. Dies gilt auch, wenn der Wohnsitz oder
der
g
e-
wöh
n
liche Aufenthalt des
Nutzers
im Zeitpunkt der Klageerhebung nicht
bekannt
ist
.
(3)
Sollten Bestimmungen dieser
AGB
unwirksam sein, so berührt dies die
Wirksamkeit der ü
b
rigen Bestimmungen nicht.
LorberixGames GmbH
Musterstraße 1
12345 Musterstadt
Amtsgericht Musterstadt, HRB 000000
Ust-Id Nr. DE 000000000

Geschäftsführer:
Max Mustermann
E-Mail: legal@publisher.example
Stand: 01.03.2013
				"}

            }

        },

        {
            "UIPopupTrophySpot", new Dictionary<string, string>
            {

                {"Title" , "Trophy spot" },

                { "Accept" , "Accept" },

                { "Clear" , "Clear" }

            }

        },

        {
            "UIPopupTubeMail", new Dictionary<string, string>
            {
                {"Title" , "Tube mail"},

                {"Accept" , "Accept"},

                {"GoToWorkbench" , "Go to Workbench"},

                { "MissionDemand" , "Demand:"},

                { "Difficulty" , "Difficulty:"}

            }

        },

        { "UIPopupTutorialInfo", new Dictionary<string, string>
            {
                { "TitleTutorialInfoNerd" , "The Nerd"},

                { "PictureLabelTutorialInfoNerd" , "Raider of lost answers" },

                { "TutorialInfoNerd" , @"
				
				Neville is a natural born cheater. He can copy from everyone. Unfortunately he is not very popular and not yet persuaded students won't let him.
				
				
				- He can COPY the answers from other students
				
				- He can PASS ON the answers to the CLIENT
				(Every student between him and the client has to be persuaded)
				
				- BUT he is not popular. Not yet persuaded students won't let him COPY" },

                { "TitleTutorialInfoCheerleader" , "The Cheerleader"},

                { "PictureLabelTutorialInfoCheerleader" , "Charming Queen" },

                { "TutorialInfoCheerleader" , @"
				
				Ashley is a real charmer. Few can resist her!
				
				
				- She is the most popular student in the class
				
				- She can PERSUADE other students to help us
				
				- Only students she PERSUADES will PASS ON the answers
				
				- Students DON'T STAY PERSUADED FOREVER" },

                { "TitleTutorialInfoTeacher" , "The Teacher" },

                { "PictureLabelTutorialInfoTeacher" , "Beware the teacher!" },

                { "TutorialInfoTeacher" , @"
				
				Teachers are our arch nemesis! Catching cheaters is their biggest joy!
				
				- They can DETECT cheating students
				
				- They can DETECT students running around the classroom
				
				- They have a CONE OF SIGHT and a HEARING RADIUS
				
				- They PATROL the classroom
				
				- They CAN BE DISTRACTED. Distracted teachers cannot detect cheaters" },

                { "TitleTutorialInfoJock", "The Jock" },

                { "PictureLabelTutorialInfoJock", "Master of Distraction" },

                { "TutorialInfoJock", @"
				
				Brett has a habit for causing all kinds of DISTRACTIONS. This comes in handy when a teacher is too nosy. Distractions can safe our asses!
				
				
				- He can DISTRACT teachers
				
				- He can DISTRACT teacher's pets
				
				- He can buy us some desperately needed TIME
				
				- Use him when you are in DANGER of getting caught" },

                { "TitleTutorialInfoTeachersPet", "The Teacher's Pet" },

                { "PictureLabelTutorialInfoTeachersPet", "Traitor" },

                { "TutorialInfoTeachersPet", @"
				
				Nobody likes them because they are the teacher's henchmen.
				
				
				- They REPORT cheating students to the teacher
				
				- They have a CONE OF SIGHT and a HEARING RADIUS
				
				- They are only detecting FROM TIME TO TIME
				
				- They CAN BE DISTRACTED. Distracted teacher's pets cannot detect cheaters" },

                { "TitleTutorialInfoTeamWork", "Teamwork"},

                { "PictureLabelTutorialInfoTeamWork", "Cheater's Squad" },

                { "TutorialInfoTeamWork", @"
				
				Teamwork is the key to successful cheating! Work together to pass the tests! All for one and one for all!
				
				
				- The Cheerleader  first PERSUADES other students
				
				- The Nerd then COPIES the answers from PERSUADED students and PASSES THEM ON
				
				- The Jock DISTRACTS opponents if needed
				
				
				
				Don't get caught!" },

                { "TitleTutorialInfoTutorialEnd" , "Congratulations!" },

                { "PictureLabelTutorialInfoTutorialEnd" , "Cheater's Squad" },

                { "TutorialInfoTutorialEnd" , @"
				
				You have passed the admission exam for prospective Cheaters with flying colours and have shown some enormous cheat capabilities! 
				
				
								
				For your efforts you receive:
				
				1253 Experience
				131  Dollars
				
				
				
				
				Keep up the good work!
				
				Joseph"},

                { "TitleFirstTimeClub" , "Resources!" },

                { "PictureLabelFirstTimeClub" , "Resources" },

                { "FirstTimeClub" , @"
				
				You need resources to craft GADGETS at the WORKBENCH. I've tried to scrape up as much as I could to give you a good start. If you need more resources, take a look at our TUBEMAIL system on the second floor!


				
				
				Or head to the INGAME SHOP for further resource bundles.
				
				
				
				Cya around!
				Joseph"},

                { "CloseBottom" , "Got it!" }

            }

        },

        {
            "UIPopupWorkbench", new Dictionary<string, string>
            {

                {"WorkbenchHeadline" , "Workbench" },

                { "Upgrade" , @"Upgrade
				{costs}" },

                { "Level" , "Level {level}" },

                { "GadgetCategory" , "Category: {category}" },

                { "AlreadyCrafted" , "You already crafted this gadget." },

                { "NeededResources" , "Needed resources:" },

                { "CraftGadget" , "Craft Gadget" },

                { "ToDiaryLink" , "To Diary" },

                { "NotEnoughResources" , "Not enough resources" },

                { "RequirementLevel" , "Need: workbench level {level}" },

                { "PlaceGadgetToDeskText" , "You can install crafted gadgets on the desk." },

                { "MaxLevel" , "Max level" }

            }

        }

    };

}
