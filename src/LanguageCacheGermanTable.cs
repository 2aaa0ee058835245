/*
 * Builds the German text table once, as a two-level dictionary: a group name such as "Missions" or
 * "UI" leads to an inner dictionary that maps a text key to its German string. The static
 * constructor first reads the game title from the English table. It then builds the whole nested
 * dictionary in one collection initializer and assigns it to languageData. The title is spliced
 * into every string that names the game, and the TermsData entry is taken from the English table
 * rather than written here. So the English table must already hold UI/GameTitle and
 * UIPopupTermsOfRightsInfo/TermsData whenever this type is first touched.
 */
using System.Collections.Generic;

/// <summary>
/// The German table: every group and key of LanguageCacheEnglish, in German. The game's title and
/// the legal text (already German) are read from the English table.
/// </summary>
public partial class LanguageCacheGerman
{
    /// <summary>
    /// The runtime runs this static constructor once, before the first access to any static member
    /// of LanguageCacheGerman, so languageData is complete before any lookup can read it. If any
    /// step here throws, the type stays unusable. This can happen on a missing English key, or on a
    /// duplicate key in the initializer below, since Dictionary.Add rejects duplicates. Every later
    /// access then raises TypeInitializationException, not just the first one.
    /// </summary>
    static LanguageCacheGerman()
    {
        // Looking up "UI" and then "GameTitle" by indexer throws KeyNotFoundException if either
        // key is absent, which aborts the whole table. The value is read only once, here. Every
        // string built below with title + ... is concatenated at this moment, so a later change to
        // the English entry never reaches this table. The "GameTitle" entry in the "UI" group
        // reuses the same value, so both languages always show an identical title.
        string title = LanguageCacheEnglish.languageData["UI"]["GameTitle"];
        // Keys are compared with the default string comparer, which is ordinal and case-sensitive,
        // so a caller must use exactly the spelling written here, for example "Missions" then
        // "MapTEST1Name". Placeholders such as {level}, {money} or {FacebookUserName} are kept as
        // literal text in the values. The verbatim @"..." strings keep their line breaks and the
        // tab indentation of the source lines inside the text itself. The "\n\t" sequences in
        // ordinary strings produce the same characters. MissionDetails holds string.Empty, so that
        // key exists, and looking it up returns an empty string rather than throwing.
        languageData = new Dictionary<string, Dictionary<string, string>>()
        {
        {
            "Achievements", new Dictionary<string, string>
            {
                { "CheatersClubReachedClubLevel2Title", "Fortschritt" },
                { "CheatersClubReachedClubLevel2Description", "Rüste den Clubraum einmal auf." },
                { "CheatersClubUpgradedLocationGadgetWorkBenchToLevel2Title", "Ran an die Werkbank" },
                { "CheatersClubUpgradedLocationGadgetWorkBenchToLevel2Description", "Rüste die Werkbank einmal auf." },
                { "CheatersClubUpgradedLocationResearchLaboratoryToLevel2Title", "Ich bin\'n Forscher ..." },
                { "CheatersClubUpgradedLocationResearchLaboratoryToLevel2Description", "Rüste die Forschungskonsole einmal auf." },
                { "CheatersClubResearched1SkillsTitle", "Das kommt gelegen" },
                { "CheatersClubResearched1SkillsDescription", "Erforsche einen neuen Skill." },
                { "CheatersClubResearchedAllSkillsForACharTitle", "Ober-Cheater" },
                { "CheatersClubResearchedAllSkillsForACharDescription", "Erforsche alle Skills eines Cheaters." },
                { "CheatersClubResearchedEveryUpgradeOfASkillTitle", "Meister aller Cheats" },
                { "CheatersClubResearchedEveryUpgradeOfASkillDescription", "Erforsche alle Upgrades eines Skills." },
                { "CheatersClubTappedACharacter100TimesTitle", "Tipp dich zum Sieg" },
                { "CheatersClubTappedACharacter100TimesDescription", "Tippe 100-mal auf einen Cheater." },
                { "CheatersClubInstalled1GadgetsTitle", "Gib mir Power, Joseph!" },
                { "CheatersClubInstalled1GadgetsDescription", "Installiere ein Gadget." },
                { "CheatersClubFilledEverySlotWithAGadgetTitle", "Das sollte reichen!" },
                { "CheatersClubFilledEverySlotWithAGadgetDescription", "Installiere in jedem Gadget-Slot ein Gadget." },
                { "CheatersClubBuilt1GagdetsTitle", "Bastler" },
                { "CheatersClubBuilt1GagdetsDescription", "Baue 1 Gadget." },
                { "CheatersClubBuilt5GagdetsTitle", "Bastelkünstler" },
                { "CheatersClubBuilt5GagdetsDescription", "Baue 5 Gadgets." },
                { "CheatersClubBuilt10GagdetsTitle", "Gadget-Guru" },
                { "CheatersClubBuilt10GagdetsDescription", "Baue 10 Gadgets." },
                { "CheatersClubReplayed1MissionsInTheDiaryTitle", "Auf ein Neues – los geht\'s!" },
                { "CheatersClubReplayed1MissionsInTheDiaryDescription", "Spiele eine deiner Prüfungen aus dem Missionstagebuch erneut." },
                { "CheatersClubImprovedTheScoreOfAMissionInTheDiaryTitle", "Leicht zu lernen, schwer zu meistern" },
                { "CheatersClubImprovedTheScoreOfAMissionInTheDiaryDescription", "Verbessere deine Note, indem du eine Prüfung im Tagebuch wiederholst." },
                { "CheatersClubReplayedACutsceneInTheDiaryTitle", "Wiederholungen machen Spaß" },
                { "CheatersClubReplayedACutsceneInTheDiaryDescription", "Sieh dir eine Zwischensequenz noch einmal an." },
                { "CheatersClubEnteredTheClub15TimesTitle", "Komm rein und find\'s raus" },
                { "CheatersClubEnteredTheClub15TimesDescription", "Betritt den Clubraum 15-mal." },
                { "CheatersClubPlayed5TrainingsMissionsTitle", "Übung macht den Meister" },
                { "CheatersClubPlayed5TrainingsMissionsDescription", "Nutze den Trainingsbereich 5-mal." },
                { "GameProgressCompletedTheTutorialTitle", "Erste Schritte" },
                { "GameProgressCompletedTheTutorialDescription", "Schließe das Tutorial ab." },
                { "GameProgressCompletedChapter1Title", "Hilfe für Hohlköpfe" },
                { "GameProgressCompletedChapter1Description", "Schließe Episode 1 \"Der Anfang\" ab." },
                { "GameProgressCompletedChapter2Title", "Der Clubraum" },
                { "GameProgressCompletedChapter2Description", "Schließe Episode 2 \"Der Cheater\'s Club\" ab." },
                { "GameProgressCompletedChapter3Title", "Erwischt" },
                { "GameProgressCompletedChapter3Description", "Schließe Episode 3 \"Eine Macht des Guten\" ab." },
                { "GameProgressCompletedChapter4Title", "Nichts hält uns auf" },
                { "GameProgressCompletedChapter4Description", "Schließe Episode 4 \"Jetzt wird\'s hart\" ab." },
                { "GameProgressCompletedChapter5Title", "Zeit für Rache" },
                { "GameProgressCompletedChapter5Description", "Schließe Episode 5 \"Die Abschlussprüfungen\" ab." },
                { "GameProgressCompletedAllMissionsInChapter2WithGradeATitle", "Note A" },
                { "GameProgressCompletedAllMissionsInChapter2WithGradeADescription", "Schaffe alle Prüfungen aus Episode 2 mindestens mit Note A." },
                { "GameProgressCompletedAllMissionsInChapter3WithGradeATitle", "Leistung ist alles" },
                { "GameProgressCompletedAllMissionsInChapter3WithGradeADescription", "Schaffe alle Prüfungen aus Episode 3 mindestens mit Note A." },
                { "GameProgressCompletedAllMissionsInChapter4WithGradeATitle", "Keiner hält uns auf!" },
                { "GameProgressCompletedAllMissionsInChapter4WithGradeADescription", "Schaffe alle Prüfungen aus Episode 4 mindestens mit Note A." },
                { "GameProgressCompletedAllMissionsInChapter5WithGradeATitle", "Ein A im Schummeln" },
                { "GameProgressCompletedAllMissionsInChapter5WithGradeADescription", "Schaffe alle Prüfungen aus Episode 5 mindestens mit Note A." },
                { "GameProgressCompletedTheGameTitle", "Durchgespielt" },
                { "GameProgressCompletedTheGameDescription", "Spiele das Spiel durch." },
                { "GameProgressCompletedTheGameWithEnding1Title", "Der Cheater\'s Club!" },
                { "GameProgressCompletedTheGameWithEnding1Description", "Beende das Spiel mit Note A+." },
                { "GameProgressCompletedTheGameWithEnding2Title", "Nicht schlecht!" },
                { "GameProgressCompletedTheGameWithEnding2Description", "Beende das Spiel mit Note A." },
                { "GameProgressCompletedTheGameWithEnding3Title", "Halbgar!" },
                { "GameProgressCompletedTheGameWithEnding3Description", "Beende das Spiel mit Note B oder C." },
                { "GameProgressEarned10000DollarsTitle", "Zeig mir die Kohle!" },
                { "GameProgressEarned10000DollarsDescription", "Verdiene 10.000 Dollar." },
                { "GameProgressOneCharacterReachedLevel2Title", "Level-Up für mich!" },
                { "GameProgressOneCharacterReachedLevel2Description", "Einer deiner Cheater hat Level 2 erreicht." },
                { "GameProgressGetCharacterNerdToLevel5Title", "Nerds, vereinigt euch" },
                { "GameProgressGetCharacterNerdToLevel5Description", "Neville hat Level 3 erreicht." },
                { "GameProgressGetCharacterCheerleaderToLevel5Title", "Feuer mich an" },
                { "GameProgressGetCharacterCheerleaderToLevel5Description", "Ashley hat Level 3 erreicht." },
                { "GameProgressGetCharacterJockToLevel5Title", "Ablenkungsprofi!" },
                { "GameProgressGetCharacterJockToLevel5Description", "Brett hat Level 3 erreicht." },
                { "GameProgressGetJosephToLevel3Title", "Gibt\'s ein Problem? Yo, ich lös es" },
                { "GameProgressGetJosephToLevel3Description", "Joseph hat Level 3 erreicht." },
                { "MissionsDistractedATeacher5TimesDuringAMissionTitle", "Ein dreiköpfiger Affe!" },
                { "MissionsDistractedATeacher5TimesDuringAMissionDescription", "Lenke während Prüfungen 10-mal einen Lehrer ab." },
                { "MissionsDistractedATeacher10TimesDuringAMissionTitle", "Reingelegt!" },
                { "MissionsDistractedATeacher10TimesDuringAMissionDescription", "Lenke während Prüfungen 25-mal einen Lehrer ab." },
                { "MissionsDistractedATeacherPet5TimesDuringAMissionTitle", "Hinter dir!" },
                { "MissionsDistractedATeacherPet5TimesDuringAMissionDescription", "Lenke während Prüfungen 10-mal einen Lehrerliebling ab." },
                { "MissionsDistractedATeacherPet10TimesDuringAMissionTitle", "Hey! Hier drüben!" },
                { "MissionsDistractedATeacherPet10TimesDuringAMissionDescription", "Lenke während Prüfungen 25-mal einen Lehrerliebling ab." },
                { "MissionsDistractTwoOpponentsSimultaneouslyTitle", "Massenablenkung" },
                { "MissionsDistractTwoOpponentsSimultaneouslyDescription", "Lenke 2 Gegner gleichzeitig ab." },
                { "MissionsCompletedAMissionWithoutDistractingAnOpponentTitle", "Wer braucht schon Ablenkung?" },
                { "MissionsCompletedAMissionWithoutDistractingAnOpponentDescription", "Schaffe eine Prüfung, ohne einen Gegner abzulenken." },
                { "MissionsCompletedAMissionWithoutDistractingATeacherPetTitle", "Einfach ignorieren" },
                { "MissionsCompletedAMissionWithoutDistractingATeacherPetDescription", "Schaffe eine Prüfung, ohne einen Lehrerliebling abzulenken." },
                { "MissionsCompletedAMissionWithoutDistractingTheTeacherTitle", "Ignoranz" },
                { "MissionsCompletedAMissionWithoutDistractingTheTeacherDescription", "Schaffe eine Prüfung, ohne einen Lehrer abzulenken." },
                { "MissionsCompletedAMissionWithoutLeavingYourDesksTitle", "Sitzen bleiben!" },
                { "MissionsCompletedAMissionWithoutLeavingYourDesksDescription", "Schaffe eine Prüfung, ohne eure Plätze zu verlassen." },
                { "MissionsCompletedAMissionWithinTheLastTenSecondsTitle", "Das war knapp!" },
                { "MissionsCompletedAMissionWithinTheLastTenSecondsDescription", "Schaffe eine Prüfung in den letzten 10 Sekunden." },
                { "MissionsCompletedAMissionWithinHalfTheTimeLimitTitle", "Tempo ist alles" },
                { "MissionsCompletedAMissionWithinHalfTheTimeLimitDescription", "Schaffe eine Prüfung in der Hälfte der Zeit." },
                { "MissionsCompletedAMissionWithoutGettingDetentionPointsTitle", "Fang mich doch!" },
                { "MissionsCompletedAMissionWithoutGettingDetentionPointsDescription", "Schaffe eine Prüfung, ohne erwischt zu werden." },
                { "MissionsCompleted5MissionsInBiologyRoomTitle", "Biologe" },
                { "MissionsCompleted5MissionsInBiologyRoomDescription", "Schaffe 5 Biologieprüfungen." },
                { "MissionsCompleted5MissionsInHistoryRoomTitle", "Historiker" },
                { "MissionsCompleted5MissionsInHistoryRoomDescription", "Schaffe 5 Geschichtsprüfungen." },
                { "MissionsCompleted5MissionsInMathsRoomTitle", "Mathematiker" },
                { "MissionsCompleted5MissionsInMathsRoomDescription", "Schaffe 5 Matheprüfungen." },
                { "MissionsCompleted5MissionsInMusicRoomTitle", "Musiker" },
                { "MissionsCompleted5MissionsInMusicRoomDescription", "Schaffe 5 Musikprüfungen." },
                { "MissionsCompleted5MissionsInPhysicsRoomTitle", "Physiker" },
                { "MissionsCompleted5MissionsInPhysicsRoomDescription", "Schaffe 5 Physikprüfungen." },
                { "MissionsCompleted5MissionsTitle", "Nur her damit!" },
                { "MissionsCompleted5MissionsDescription", "Schaffe 10 Prüfungen." },
                { "MissionsCompleted10MissionsTitle", "Kommt doch her!" },
                { "MissionsCompleted10MissionsDescription", "Schaffe 20 Prüfungen." },
                { "MissionsCompleted20MissionsTitle", "Mich hält keiner auf" },
                { "MissionsCompleted20MissionsDescription", "Schaffe 50 Prüfungen." },
                { "MissionsCompleted1MissionsWithGradeAPlusTitle", "Ein Kinderspiel" },
                { "MissionsCompleted1MissionsWithGradeAPlusDescription", "Schaffe 3 Prüfungen mit Note A+." },
                { "MissionsCompleted10MissionsWithGradeAPlusTitle", "Notenknacker" },
                { "MissionsCompleted10MissionsWithGradeAPlusDescription", "Schaffe 10 Prüfungen mit Note A+." },
                { "MissionsUsedASkill20TimesTitle", "Du magst diesen Skill wohl" },
                { "MissionsUsedASkill20TimesDescription", "Setze einen deiner Skills 20-mal ein." },
                { "MissionsUsedSpecialAbility10TimesTitle", "Los, Joseph!" },
                { "MissionsUsedSpecialAbility10TimesDescription", "Setze einen von Josephs Skills 20-mal ein." },
                { "MissionsCharmedEveryNeutralPupilInTheClassroomTitle", "Charmekönigin" },
                { "MissionsCharmedEveryNeutralPupilInTheClassroomDescription", "Überrede alle Schüler im Klassenzimmer." },
                { "MissionsBuildADistributionLinkWithAtLeast3PupilsTitle", "Volle Vernetzung!" },
                { "MissionsBuildADistributionLinkWithAtLeast3PupilsDescription", "Gib Zettel weiter, mit mindestens 4 beteiligten Schülern." },
                { "MissionsKeepATeacherPetFromActivatingForTheWholeMissionTitle", "DU! Bleib unten!" },
                { "MissionsKeepATeacherPetFromActivatingForTheWholeMissionDescription", "Halte einen Lehrerliebling die ganze Prüfung über ruhig." },
                { "MissionsUseTwoDifferentSkillsToCopyFromOtherPupilsDuringAMissionTitle", "Abschreib-Manie" },
                { "MissionsUseTwoDifferentSkillsToCopyFromOtherPupilsDuringAMissionDescription", "Schreibe Antworten mit beiden ausgerüsteten Skills ab." },
                { "MissionsUseTwoDifferentSkillsToCharmOtherPupilsDuringAMissionTitle", "Warum können wir nicht Freunde sein?" },
                { "MissionsUseTwoDifferentSkillsToCharmOtherPupilsDuringAMissionDescription", "Überrede Schüler mit beiden ausgerüsteten Skills." },
                { "MissionsUseTwoDifferentSkillsToDistractOpponentsDuringAMissionTitle", "Ablenkung in Perfektion" },
                { "MissionsUseTwoDifferentSkillsToDistractOpponentsDuringAMissionDescription", "Lenke Gegner mit beiden ausgerüsteten Skills ab." },
                { "MissionsCompleted5MissionsAgainstTeacherMrDistractedTitle", "Wir gegen Sloan" },
                { "MissionsCompleted5MissionsAgainstTeacherMrDistractedDescription", "Schaffe 5 Prüfungen gegen Mr. Sloan." },
                { "MissionsCompleted5MissionsAgainstTeacherMrsWatchdogTitle", "Wir gegen Strickler" },
                { "MissionsCompleted5MissionsAgainstTeacherMrsWatchdogDescription", "Schaffe 5 Prüfungen gegen Mrs. Strickler." },
                { "MissionsCompleted5MissionsAgainstTeacherMissLovebottomTitle", "Wir gegen Miss Goodheart" },
                { "MissionsCompleted5MissionsAgainstTeacherMissLovebottomDescription", "Schaffe 5 Prüfungen gegen Miss Goodheart." },
                { "MissionsCompleted5MissionsAgainstTeacherMrTeachstructorTitle", "Wir gegen Mr. Jackson" },
                { "MissionsCompleted5MissionsAgainstTeacherMrTeachstructorDescription", "Schaffe 5 Prüfungen gegen Mr. Jackson." },
                { "MissionsCompleted5MissionsAgainstTeacherMrHeadmasterTitle", "Wir gegen Mr. Cunningham" },
                { "MissionsCompleted5MissionsAgainstTeacherMrHeadmasterDescription", "Schaffe 5 Prüfungen gegen Mr. Cunningham." },
                { "MissionsReplayedAMission3TimesTitle", "Aller guten Dinge sind drei" },
                { "MissionsReplayedAMission3TimesDescription", "Spiele eine Mission mindestens 3-mal erneut." },
                { "MissionsUseGadgetDuringMissionTitle", "Gadget-Zeit" },
                { "MissionsUseGadgetDuringMissionDescription", "Benutze ein Gadget während einer Prüfung." },
                { "ResourceGathered100ResourcesTitle", "Der Sammler" },
                { "ResourceGathered100ResourcesDescription", "Sammle 200 Ressourcen." },
                { "ResourceGathered50SpecialResourcesTitle", "Wenn\'s was Besonderes ist ... mag ich\'s!" },
                { "ResourceGathered50SpecialResourcesDescription", "Sammle 10 besondere Ressourcen." },
                { "ResourceCompleted5MissionOffersTitle", "Das willst du echt haben!" },
                { "ResourceCompleted5MissionOffersDescription", "Schaffe 5 Prüfungen im Tausch gegen Ressourcen." },
                { "ResourcePurchasedResourcesTitle", "Shoppingzeit" },
                { "ResourcePurchasedResourcesDescription", "Kaufe Ressourcen im Shop." },
                { "OtherWatchedTheCreditsTitle", "Das habt ihr gemacht?" },
                { "OtherWatchedTheCreditsDescription", "Sieh dir die Credits an." },
                { "OtherSharedAMissionOnSocialMediaTitle", "Netzwerker" },
                { "OtherSharedAMissionOnSocialMediaDescription", "Teile ein Prüfungsergebnis in sozialen Netzwerken." },
                { "OtherLikedTheGameOnSocialMediaTitle", "Gefällt mir!" },
                { "OtherLikedTheGameOnSocialMediaDescription", "Like das Spiel in sozialen Netzwerken." },
                { "OtherRatedTheGameInTheAppStoreTitle", "Spielkritiker" },
                { "OtherRatedTheGameInTheAppStoreDescription", "Bewerte das Spiel im Store." },
            }
        },
        {
            "App", new Dictionary<string, string>
            {
                { "RateTitle", "Bewerte das Spiel" },
                { "RateMessage", "Wenn dir das Spiel Spaß macht, würdest du dir kurz Zeit nehmen, es zu bewerten? Es dauert nicht länger als eine Minute. Danke für deine Unterstützung!" },
                { "RateCancelButton", "Nein, danke" },
                { "RateReminderButton", "Später erinnern" },
                { "RateButton", "Jetzt bewerten" },
            }
        },
        {
            "Characters", new Dictionary<string, string>
            {
                { "Cheerleader", "Ashley" },
                { "CheerleaderSubName", "Die Cheerleaderin" },
                { "Janitor", "Joseph" },
                { "Jock", "Brett" },
                { "JockSubName", "Der Jock" },
                { "Nerd", "Neville" },
                { "NerdSubName", "Der Nerd" },
                { "TeacherDistracted", "Mr. Sloan" },
                { "TeachersDistracted", "Mr. Sloans" },
                { "TeacherWatchdog", "Mrs. Strickler" },
                { "TeachersWatchdog", "Mrs. Stricklers" },
                { "TeacherLovebottom", "Ms. Goodheart" },
                { "TeachersLovebottom", "Ms. Goodhearts" },
                { "TeacherDrillInstructor", "Mr. Jackson" },
                { "TeachersDrillInstructor", "Mr. Jacksons" },
                { "TeacherHeadmaster", "Mr. Cunningham" },
                { "TeachersHeadmaster", "Mr. Cunninghams" },
                { "Employer01", "Ray" },
                { "Employer02", "Jamie" },
            }
        },
        {
            "Classroom", new Dictionary<string, string>
            {
                { "Test", "Test" },
                { "ClassroomStartMission", "Start" },
                { "PlacementDone", "Bereit!" },
                { "SkillselectionDone", "Los geht\'s!" },
                { "PlacementStartText", "Nehmt Platz!" },
                { "GadgetSelection", "Gadget-Auswahl" },
                { "GadgetSelectionDragAndDrop", "Ziehen und ablegen, um das Gadget zu wechseln" },
                { "SkillSelection", "Skill-Auswahl" },
                { "SkillSelectionDragAndDrop", "Ziehen und ablegen, um den Skill zu wechseln" },
            }
        },
        {
            "Confirm", new Dictionary<string, string>
            {
                { "ResetAllTropySpotsTitle", "Alle Trophäenplätze zurücksetzen" },
                { "ResetAllTropySpotsText", "Willst du wirklich alle Trophäenplätze zurücksetzen?" },
                { "StartNewGameTitle", "Neues Spiel starten" },
                { "StartNewGameText", "Willst du wirklich ein neues Spiel starten? Dein Fortschritt geht verloren!" },
                { "PracticeMissionTitle", "Übungsprüfung" },
                { "PracticeMissionText", @"
				- Trainiere deine Skills in sicherer Umgebung
				
				- Joseph spielt den Lehrer" },
                { "TubeMailMissionTitle", "Bestätigung" },
                { "TubeMailMissionText", @"Du hast bereits ein anderes Angebot angenommen. Wenn du das Angebot wechselst, wird das letzte verworfen.
				
				Willst du dieses Angebot annehmen?" },
                { "DiaryClubUpgradeTitle", "Bestätigung" },
                { "DiaryClubUpgradeText", @"Willst du den Clubraum aufrüsten?
				
				+ zusätzlicher Gadget-Slot
				+ zusätzliche Upgrades für die Forschungskonsole
				+ zusätzliche Upgrades für die Werkbank" },
                { "WorkbenchUpgradeTitle", "Bestätigung" },
                { "WorkbenchUpgradeText", @"Willst du die Werkbank aufrüsten?
				
				+ Zugang zu weiteren Gadgets" },
                { "ResetAllGadgetSpotsTitle", "Bestätigung" },
                { "ResetAllGadgetSpotsText", "Willst du wirklich alle Gadgets zurücksetzen?" },
                { "DebriefingFacebookShareTitle", "Teilen" },
                { "DebriefingFacebookShareText", "Willst du deine Auswertung wirklich in sozialen Netzwerken teilen?" },
                { "CheatersClubFacebookShareTitle", "Teilen" },
                { "CheatersClubFacebookShareText", "Willst du deinen Cheater\'s Club wirklich in sozialen Netzwerken teilen?" },
                { "AchievementFacebookShareTitle", "Teilen" },
                { "AchievementFacebookShareText", "Willst du deinen Erfolg wirklich in sozialen Netzwerken teilen?" },
                { "ChapterSummaryFacebookShareTitle", "Teilen" },
                { "ChapterSummaryFacebookShareText", "Willst du deine Episodenübersicht wirklich in sozialen Netzwerken teilen?" },
                { "GadgetWorkBenchMoneyErrorTitle", "Fehler" },
                { "GadgetWorkBenchMoneyErrorText", @"Du hast nicht genug Geld, um die Werkbank aufzurüsten.
				
				Verdiene mehr Geld, indem du Schülern hilfst, ihre Tests zu bestehen." },
                { "GadgetWorkBenchCheatersClubLevelErrorTitle", "Fehler" },
                { "GadgetWorkBenchCheatersClubLevelErrorText", @"Das Level des Clubraums ist zu niedrig.
				
				Rüste zuerst den Clubraum an Josephs Schreibtisch auf!" },
                { "StartNextChapterTitle", "Nächste Episode" },
                { "StartNextChapterText", "Willst du wirklich zur nächsten Episode wechseln?" },
                { "NoGadgetsAvailableTitle", "Tut uns leid!" },
                { "NoGadgetsAvailableText", @"Du hast gerade keine passenden Gadgets zum Installieren.
				
				Baue Gadgets an der Werkbank." },
                { "TubeMailNoOffersTitle", "Tut uns leid!" },
                { "TubeMailNoOffersText", "Im Moment gibt es keine Angebote! Schau später wieder vorbei." },
                { "TubeMailNewMissionTitle", "Neue Mission" },
                { "TubeMailNewMissionText", "Auf der Schulkarte gibt es eine neue Prüfung. Schau sie dir an!" },
                { "Accept", "Los geht\'s!" },
                { "Decline", "Lieber nicht" },
                { "Alright", "Alles klar" },
            }
        },
        {
            "Cutscenes", new Dictionary<string, string>
            {
                { "ComicCutscene01", "Das Schummeln beginnt" },
                { "ComicCutscene02", "Der Verdacht wächst" },
                { "ComicCutscene03", "Erwischt!" },
                { "ComicCutscene04", "Ein neuer Feind" },
                { "ComicCutscene05", "Die ungewisse Zukunft" },
                { "ComicCutscene06", "Bis nächstes Jahr" },
                { "ComicCutscene07", "Totaler Sieg" },
                { "ComicCutscene01Panel01Bubble01", "Also Leute ... \n\t\t\t\t\tich hoffe, ihr seid alle bereit." },
                { "ComicCutscene01Panel01Bubble02", "Bereit, wenn du es bist, Joseph!" },
                { "ComicCutscene01Panel02Bubble01", "Der arme Carl hat uns gebeten, ihm bei seinem Musiktest zu helfen. Der Lehrer ist…mal sehen…Mr. Sloan!" },
                { "ComicCutscene01Panel03Bubble01", "Mr. Sloan? Der lässt sich SO leicht ablenken." },
                { "ComicCutscene01Panel03Bubble02", "HA ...\n\t\t\t\t\tdas wird ein \n\t\t\t\t\tKinderspiel!" },
                { "ComicCutscene02Panel01Bubble01", "Nur ZWEI Durchfaller bei den letzten FÜNF Tests? Das darf nicht wahr sein! Wenn ich nicht mindestens doppelt so viele Schüler durchfallen lasse, kann ich diese elende Schule nie dichtmachen!" },
                { "ComicCutscene02Panel02Bubble01", "Hier ist doch was faul...und zwar gewaltig. Aber ich werde mein Geld machen und NIEMAND wird mich aufhalten!" },
                { "ComicCutscene03Panel01Bubble01", "Vertrau mir! Die Jungs sind der HAMMER! Die helfen uns!" },
                { "ComicCutscene03Panel01Bubble02", "Ich hoffe, du hast recht. Ich kann lernen, so viel ich will, und fall trotzdem in Physik durch!" },
                { "ComicCutscene03Panel01Bubble03", "Also wieder Physik? Oh Mann...ich HASSE es, zu schummeln, wenn Mrs. Strickler in der Nähe ist." },
                { "ComicCutscene03Panel01Bubble04", "...die ist eine ZÄHE Nuss!" },
                { "ComicCutscene03Panel03Bubble01", "Was ist das denn?" },
                { "ComicCutscene03Panel05Bubble01", "???" },
                { "ComicCutscene03Panel06Bubble01", "HEY...was macht ihr denn hier unten?" },
                { "ComicCutscene03Panel06Bubble02", "Wir sind SO was von geliefert!" },
                { "ComicCutscene03Panel06Bubble03", "Miss Goodheart...ich kann das erklären!" },
                { "ComicCutscene03Panel07Bubble01", "GENUG! Ich weiß GENAU, was ihr hier treibt! Eigentlich scheint es die ganze Schule zu wissen! Ihr helft Schülern beim SCHUMMELN, damit sie jede Prüfung bestehen, die sie bestehen müssen." },
                { "ComicCutscene03Panel07Bubble02", "Also...ÄÄÄÄHHHMM...so ist das nicht...das ist..." },
                { "ComicCutscene03Panel07Bubble03", "Das ist...PERFEKT!" },
                { "ComicCutscene03Panel08Bubble01", "Ja, das ist..." },
                { "ComicCutscene03Panel08Bubble02", "...HÄ?" },
                { "ComicCutscene03Panel09Bubble01", "Mr. Cunningham will, dass möglichst viele Schüler durch die Prüfungen FALLEN! Denn wenn genug Schüler durchfallen, kann er diese öffentliche Schule SCHLIESSEN lassen und als Privatschule neu eröffnen!" },
                { "ComicCutscene03Panel09Bubble02", "Aber warum sollte er das tun?" },
                { "ComicCutscene03Panel09Bubble03", "Es geht nur ums Geld! Wisst ihr, wie viel Geld er als Direktor einer Privatschule verdienen kann?!?" },
                { "ComicCutscene03Panel10Bubble01", "Aber zusammen können wir ihn AUFHALTEN! Abgemacht?" },
                { "ComicCutscene03Panel10Bubble02", "Moment...was...?" },
                { "ComicCutscene03Panel11Bubble01", "Abgemacht???" },
                { "ComicCutscene03Panel11Bubble02", "ABGEMACHT!!!" },
                { "ComicCutscene04Panel01Bubble01", "Ich habe Sie herbestellt, weil wir in letzter Zeit ernste Probleme haben. Es scheint, als würden unsere Prüfungen manipuliert! Es fallen nicht genug Schüler durch! Ihnen ist sicher klar, wie sehr das unseren Plan gefährdet. Ich will, dass Sie dieses Problem BESEITIGEN!" },
                { "ComicCutscene04Panel02Bubble01", "Keine Sorge, Mr. Cunningham. Diese Cheater bin ich im NU los!" },
                { "ComicCutscene05Panel01Bubble01", "Danke, Mr. J! Ohne dich hätten wir das nie geschafft!" },
                { "ComicCutscene05Panel01Bubble02", "Ashley hat recht...danke!" },
                { "ComicCutscene05Panel01Bubble03", "Ja...aber was machst du jetzt?" },
                { "ComicCutscene05Panel01Bubble04", "Tja...ich weiß es noch nicht. Ich glaube, mit der Schule bin ich endgültig durch. Mal sehen, was die Zukunft bringt." },
                { "ComicCutscene06Panel01Bubble01", "Danke, Mr. J! Ohne dich hätten wir das nie geschafft!" },
                { "ComicCutscene06Panel01Bubble02", "Ashley hat recht...danke!" },
                { "ComicCutscene06Panel01Bubble03", "Ja...wie sie schon sagt. Du bist der Beste!" },
                { "ComicCutscene06Panel01Bubble04", "Ach, kommt schon, Leute. Ihr habt die ganze Arbeit gemacht, also seid stolz auf euch! Oh...es ist ja schon so spät. Ich muss jetzt los...man sieht sich!" },
                { "ComicCutscene06Panel02Bubble01", "Schön, Sie zu sehen! Wie ist es Ihnen ergangen?" },
                { "ComicCutscene06Panel02Bubble02", "Mir geht\'s gut...ich kann immer noch nicht glauben, was passiert ist. Der Direktor wollte die Schule wirklich schließen...dabei dachte ich immer, wir wären da, um den Kindern zu helfen!" },
                { "ComicCutscene06Panel02Bubble03", "Hey, machen Sie sich keine Vorwürfe! Er hat das alles getan, nicht Sie, also keine Sorge...okay?" },
                { "ComicCutscene06Panel02Bubble04", "Sie haben wohl recht...was machen Sie jetzt?" },
                { "ComicCutscene06Panel02Bubble05", "Tja...ich dachte, ich bleibe als Hausmeister an der Schule. Wer weiß...vielleicht werde ich ja noch einmal gebraucht?" },
                { "ComicCutscene07Panel01Bubble01", "Danke, Mr. J! Ohne dich hätten wir das nie geschafft!" },
                { "ComicCutscene07Panel01Bubble02", "Ashley hat recht...danke!" },
                { "ComicCutscene07Panel01Bubble03", "Ja...wie sie schon sagt. Du bist der Beste!" },
                { "ComicCutscene07Panel01Bubble04", "Ach, kommt schon, Leute. Ihr habt die ganze Arbeit gemacht, also seid stolz auf euch! Oh...es ist ja schon so spät. Ich muss jetzt los...man sieht sich!" },
                { "ComicCutscene07Panel02Bubble01", "Und...gibt\'s was Neues vom Direktor?" },
                { "ComicCutscene07Panel02Bubble02", "Es sieht so aus, als würde eine Kommission die Ereignisse dieses Schuljahres untersuchen." },
                { "ComicCutscene07Panel02Bubble03", "Hm...wird er für das, was er getan hat, bestraft?" },
                { "ComicCutscene07Panel02Bubble04", "Ich weiß es nicht...es wird schwer zu beweisen sein, dass er die Schule wirklich dichtmachen wollte." },
                { "ComicCutscene07Panel02Bubble05", "Tja...dann bleibe ich wohl noch ein bisschen, um zu sehen, wie das ausgeht. Und ich bin bereit, falls er es noch mal versucht." },
                { "ComicCutscene07Panel02Bubble06", "SO GEFÄLLT MIR DAS!" },
                { "ComicCutscene07Panel03Bubble01", "Schon gut, schon gut, Joseph! Das ist in der Tat SEHR interessant!" },
            }
        },
        {
            "EffectText", new Dictionary<string, string>
            {
                { "Hit", "TREFFER" },
                { "Caught", "Erwischt" },
                { "Ready", "Bereit!" },
                { "Go", "Los!" },
                { "Yes", "Ja?" },
                { "Sorry", "Verzeihung!" },
                { "Help", "Hilfe!" },
            }
        },
        {
            "Gadgets", new Dictionary<string, string>
            {
                { "XPFactorName", "Erfahrung" },
                { "XPFactorText", @"Mehr XP für bestandene Prüfungen. Das Gadget verliert nach jeder gespielten Prüfung eine Ladung. Nicht mit ähnlichen Effekten kombinierbar.
				
				Das Gadget muss am Schreibtisch installiert werden." },
                { "FatCatName", "Geldsack" },
                { "FatCatText", @"Mehr Geld für bestandene Prüfungen. Das Gadget verliert nach jeder gespielten Prüfung eine Ladung. Nicht mit ähnlichen Effekten kombinierbar.
				
				Das Gadget muss am Schreibtisch installiert werden." },
                { "JackpotBabyName", "Jackpot, Baby!" },
                { "JackpotBabyText", @"Mehr XP und Geld für bestandene Prüfungen. Das Gadget verliert nach jeder gespielten Prüfung eine Ladung. Nicht mit ähnlichen Effekten kombinierbar.
				
				Das Gadget muss am Schreibtisch installiert werden." },
                { "WalkspeedAcceleratorNerdName", "Lauf, Neville, lauf!" },
                { "WalkspeedAcceleratorNerdText", @"Höheres Lauftempo für den NERD. Das Gadget verliert nach jeder gespielten Prüfung eine Ladung. Nicht mit ähnlichen Effekten kombinierbar.
				
				Das Gadget muss am Schreibtisch installiert werden." },
                { "WalkspeedAcceleratorJockName", "Lauf, Brett, lauf!" },
                { "WalkspeedAcceleratorJockText", @"Höheres Lauftempo für den JOCK. Das Gadget verliert nach jeder gespielten Prüfung eine Ladung. Nicht mit ähnlichen Effekten kombinierbar.
				
				Das Gadget muss am Schreibtisch installiert werden." },
                { "WalkspeedAcceleratorCheerleaderName", "Lauf, Ashley, lauf!" },
                { "WalkspeedAcceleratorCheerleaderText", @"Höheres Lauftempo für die CHEERLEADERIN. Das Gadget verliert nach jeder gespielten Prüfung eine Ladung. Nicht mit ähnlichen Effekten kombinierbar.
				
				Das Gadget muss am Schreibtisch installiert werden." },
                { "WalkspeedAcceleratorAllName", "Lauf, Team, lauf!" },
                { "WalkspeedAcceleratorAllText", @"Höheres Lauftempo für das ganze TEAM. Das Gadget verliert nach jeder gespielten Prüfung eine Ladung. Nicht mit ähnlichen Effekten kombinierbar.
				
				Das Gadget muss am Schreibtisch installiert werden." },
                { "ConstructionDiscountName", "Baurabatt" },
                { "ConstructionDiscountText", @"Günstigere Clubraum-Upgrades. Das Gadget verliert nach jedem Upgrade eine Ladung.
				
				Das Gadget muss am Schreibtisch installiert werden." },
                { "WorkbenchDiscountName", "Werkbank-Rabatt" },
                { "WorkbenchDiscountText", @"Günstigere Werkbank-Upgrades. Das Gadget verliert nach jedem Upgrade eine Ladung.
				
				Das Gadget muss am Schreibtisch installiert werden." },
                { "ResearchlabDiscountName", "Forschungsrabatt" },
                { "ResearchlabDiscountText", @"Günstigere Upgrades der Forschungskonsole. Das Gadget verliert nach jedem Upgrade eine Ladung.
				
				Das Gadget muss am Schreibtisch installiert werden." },
                { "DontBeHastyName", "Nur keine Eile!" },
                { "DontBeHastyText", @"Lehrer bewegen sich während Prüfungen langsamer. Das Gadget verliert nach jeder Benutzung eine Ladung.
				
				Das Gadget kann während Prüfungen benutzt werden." },
                { "UnveilerName", "Durchblick" },
                { "UnveilerText", @"Der Weg des Lehrers wird vor einer Prüfung angezeigt. Das Gadget verliert nach jeder gespielten Prüfung eine Ladung.
				
				Das Gadget kann während Prüfungen benutzt werden." },
                { "OvertimeName", "Nachspielzeit" },
                { "OvertimeText", @"Der Missions-Timer wird bei jeder Benutzung für 15s angehalten. Das Gadget verliert nach jeder Benutzung eine Ladung.
				
				Das Gadget kann während Prüfungen benutzt werden." },
                { "UndoDetectionName", "Nix gesehen!" },
                { "UndoDetectionText", @"Eine Entdeckung wird zurückgenommen. Das Gadget verliert nach jeder Benutzung eine Ladung.
				
				Das Gadget kann während Prüfungen benutzt werden." },
                { "DLinkAcceleratorName", "No-Look-Pass" },
                { "DLinkAcceleratorText", @"Zettel werden schneller weitergegeben. Das Gadget verliert nach jeder Benutzung eine Ladung.
				
				Das Gadget kann während Prüfungen benutzt werden." },
            }
        },
        {
            "IngameCutscenes", new Dictionary<string, string>
            {
                { "CheatersClubCutscene01Janitor01", "Ich dachte mir, wir könnten einen Ort gebrauchen, an dem wir unser Schummeln verbessern." },
                { "CheatersClubCutscene01Janitor02", "Und ich hab genau das Richtige!" },
                { "CheatersClubCutscene01Janitor03", "Willkommen im Cheater\'s Club!" },
                { "CheatersClubCutscene01Cheerleader01", "Oh mein Gott! Leute! Seht euch DAS an!" },
                { "CheatersClubCutscene01Jock01", "BOAH! Das ist ja SO was von genial!" },
                { "CheatersClubCutscene01Nerd01", "YEAH! DAS GLÄNZT!" },
                { "CheatersClubCutscene02Janitor01", "Das ist unsere FORSCHUNGSKONSOLE." },
                { "CheatersClubCutscene02Janitor02", "Damit LERNEN wir neue Cheat-SKILLS oder verbessern sie." },
                { "CheatersClubCutscene02Janitor03", "Dafür brauchen wir SKILLPUNKTE, die wir mit Missionen verdienen." },
                { "CheatersClubCutscene02Janitor04", "An der WERKBANK BAUEN wir mächtige GADGETS, die uns bei unseren Missionen helfen." },
                { "CheatersClubCutscene02Janitor05", "Das ist mein SCHREIBTISCH. Dort führe ich ein TAGEBUCH." },
                { "CheatersClubCutscene02Janitor06", "Hier können wir Missionen WIEDERHOLEN und unsere Ergebnisse verbessern." },
                { "CheatersClubCutscene02Janitor07", "Und die Gadgets, die wir an der Werkbank bauen, können hier INSTALLIERT werden." },
                { "CheatersClubCutscene02Janitor08", "Hier haben wir einen speziellen TRAININGSBEREICH." },
                { "CheatersClubCutscene02Janitor09", "Hier können wir unsere Skills und unser Teamwork TRAINIEREN." },
                { "CheatersClubCutscene02Jock01", "Übung macht den Meister! Das predigt mein Footballtrainer auch immer." },
                { "CheatersClubCutscene02Cheerleader01", "Wahnsinn, Joseph! Das ist alles einfach der Wahnsinn!" },
                { "CheatersClubCutscene02Nerd01", "Ein geheimes Versteck, nur für uns! Wir sind wie…Superhelden!" },
                { "CheatersClubCutscene03Janitor01", "Und zu guter Letzt hab ich hier unten ein ROHRPOST-System installiert." },
                { "CheatersClubCutscene03Janitor02", "Mitschüler können uns RESSOURCEN anbieten, die wir zum Bauen von Gadgets brauchen." },
                { "CheatersClubCutscene03Janitor03", "Das war\'s fürs Erste, aber einen letzten Rat hab ich noch." },
                { "CheatersClubCutscene03Janitor04", "Wenn ihr unseren aktuellen STATUS PRÜFEN wollt, TIPPT im Clubraum einfach auf einen von uns." },
                { "CheatersClubCutscene04Nerd01", "Was ist das alles, Joseph? " },
                { "CheatersClubCutscene04Nerd02", "Und DAS? Das ist SO cool!" },
                { "CheatersClubCutscene04Janitor01", "Langsam, Neville! Ich erklär dir alles." },
                { "CheatersClubCutscene04Janitor02", "Der Cheater\'s Club wird unser Schummeln im Nu BOOSTEN!" },
                { "CheatersClubCutscene05Lovebottom01", "Wir machen uns richtig gut, Joseph, oder?" },
                { "CheatersClubCutscene05Lovebottom02", "Diesen Schülern zu helfen...das ist SO aufregend!" },
                { "CheatersClubCutscene05Lovebottom03", "Ich weiß, ich weiß, aber ich..." },
                { "CheatersClubCutscene05Lovebottom04", "Was gehört?!?" },
                { "CheatersClubCutscene05Janitor01", "Es sieht sehr vielversprechend aus, ja. Aber das Schuljahr ist noch nicht vorbei!" },
                { "CheatersClubCutscene05Janitor02", "Was ist los, Neville? Beruhig dich!" },
                { "CheatersClubCutscene05Janitor03", "Ich hab da ein ganz mieses Gefühl..." },
                { "CheatersClubCutscene05Nerd01", "JOSEPH, JOSEPH! Habt ihr schon gehört?!?" },
                { "CheatersClubCutscene05Nerd02", "An unsere Schule kommt ein neuer, knallharter Lehrer!" },
                { "IngameCutscene01Janitor01", "Was gibt\'s?" },
                { "IngameCutscene01Janitor02", "Tja...ihr seid nicht die ersten Cheater an dieser Schule..." },
                { "IngameCutscene01Janitor03", "Damals haben meine Kumpels und ich die Schule gerockt, bis...etwas schiefging." },
                { "IngameCutscene01Janitor04", "Ich hab gerade Antworten abgeschrieben...als mich einer meiner \"Kumpels\" hängen ließ." },
                { "IngameCutscene01Janitor05", "Und das war das Ende meiner Schulkarriere..." },
                { "IngameCutscene01Janitor06", "Dieser kleine Verräter wollte nur seine eigene Haut retten..." },
                { "IngameCutscene01Janitor07", "Und ratet mal! Dieser Verräter ist jetzt mein Boss!" },
                { "IngameCutscene01Janitor08", "Genau...aber manchmal muss man eben die bittere Pille schlucken..." },
                { "IngameCutscene01Janitor09", "Allerdings! Gegen uns vier hat er keine Chance!" },
                { "IngameCutscene01Cheerleader01", "Joseph, dürfen wir dich was fragen?" },
                { "IngameCutscene01Cheerleader02", "Versteh das nicht falsch...aber warum machst du das alles?" },
                { "IngameCutscene01Cheerleader03", "Ich konnte ihn eh noch nie leiden!" },
                { "IngameCutscene01Jock01", "Was für ein A-Loch!" },
                { "IngameCutscene01Jock02", "WAS??? Mr. Cunningham...der REKTOR???" },
                { "IngameCutscene01Nerd01", "Also...du willst dich rächen?" },
                { "IngameCutscene02Nerd01", "Das war knapp!!! Ich dachte, wir fliegen jeden Moment auf." },
                { "IngameCutscene02Cheerleader01", "Puuuh! Nächstes Mal haben wir nicht so viel Glück." },
                { "IngameCutscene02Jock01", "Kommt schon, Leute! Wir schaffen das! Joseph?" },
                { "IngameCutscene02Janitor01", "Ich hatte gehofft, mehr Zeit zur Vorbereitung zu haben…folgt mir! Ich will euch etwas zeigen!" },
                { "IngameCutscene03NeutralPupil-669124_01", "Wie hast du den letzten Mathetest bestanden??? Der war doch mega schwer!?!" },
                { "IngameCutscene03NeutralPupil-669124_02", "Du meinst diese Schummel-Profis?" },
                { "IngameCutscene03NeutralPupil-669124_03", "COOL! Wie hast du sie erreicht?" },
                { "IngameCutscene03NeutralPupil-670084_01", "Hast du schon mal vom \"Cheater\'s Club\" gehört?" },
                { "IngameCutscene03NeutralPupil-670084_02", "Jep. Die Jungs haben mir echt den Hintern gerettet!" },
                { "IngameCutscene03NeutralPupil-670084_03", "Psst! Nicht hier. Ich erzähl\'s dir später." },
                { "IngameCutscene03Lovebottom01", "Was war das?!? Ein \"CHEATER\'S CLUB\"?" },
                { "IngameCutscene04Lovebottom01", "Mr. Jackson! Könnten Sie BITTE aufhören, hin und her zu laufen?" },
                { "IngameCutscene04Lovebottom02", "Sagen Sie mir einfach, was Sie wollen!" },
                { "IngameCutscene04Lovebottom03", "Ich habe KEINE Ahnung, wovon Sie reden…" },
                { "IngameCutscene04Lovebottom04", "Das ist lächerlich! Sie können KEINE Ihrer Anschuldigungen beweisen!" },
                { "IngameCutscene04DrillInstructor01", "Versuchen Sie nicht, mich für dumm zu verkaufen!" },
                { "IngameCutscene04DrillInstructor02", "Ich habe Sie im Auge behalten und weiß GENAU, was Sie vorhaben!" },
                { "IngameCutscene04DrillInstructor03", "Sie unterstützen unser Ziel nicht! Ihre Prüfungen sind VIEL zu leicht!" },
                { "IngameCutscene04DrillInstructor04", "Vielleicht arbeiten Sie sogar mit diesem \"Cheater\'s Club\" zusammen!" },
                { "IngameCutscene04DrillInstructor05", "Keine Sorge … ich finde schon Beweise!" },
                { "IngameCutscene04DrillInstructor06", "Ich merke, wenn jemand etwas verheimlicht!" },
                { "IngameCutscene04DrillInstructor07", "Ich behalte Sie im Auge!" },
                { "IngameCutscene05Janitor01", "Miss Goodheart, darf ich Sie etwas fragen?" },
                { "IngameCutscene05Janitor02", "Warum helfen Sie uns?" },
                { "IngameCutscene05Janitor03", "Ich meine, wir wissen Ihre Hilfe wirklich zu schätzen, aber..." },
                { "IngameCutscene05Janitor04", "...wenn man Sie erwischt..." },
                { "IngameCutscene05Janitor05", "Allein können Sie die Welt nicht verändern...glauben Sie mir, ich weiß, wovon ich rede!" },
                { "IngameCutscene05Janitor06", "Sie meinen, WIR haben die Chance, den Schülern zu helfen." },
                { "IngameCutscene05Lovebottom01", "Klar! Was liegt Ihnen auf dem Herzen?" },
                { "IngameCutscene05Lovebottom02", "Nun...als Lehrerin bin ich für meine Kinder verantwortlich." },
                { "IngameCutscene05Lovebottom03", "Ich muss dafür sorgen, dass sie eine Perspektive im Leben haben." },
                { "IngameCutscene05Lovebottom04", "Als mir klar wurde, was der Direktor plant, war ich am Boden zerstört!" },
                { "IngameCutscene05Lovebottom05", "Ich war nicht mutig genug, mich gegen ihn zu stellen...ich hatte zu viel Angst, meinen Job zu verlieren." },
                { "IngameCutscene05Lovebottom06", "Das stimmt wohl. Aber dann habe ich Ihren Cheater\'s Club entdeckt..." },
                { "IngameCutscene05Lovebottom07", "...und alles hat sich geändert! Wissen Sie, das ist meine Chance, meinen Schülern wirklich zu helfen!" },
                { "IngameCutscene05Lovebottom08", "Sie haben recht! Zeigen wir dem Direktor, was eine Harke ist!" },
                { "IngameCutscene06Headmaster01", "Hören Sie gut zu! Das Ende des Schuljahres naht!" },
                { "IngameCutscene06Headmaster02", "Die ABSCHLUSSPRÜFUNGEN stehen bevor." },
                { "IngameCutscene06Headmaster03", "Leider...sind wir noch nicht mal annähernd an der QUOTE!" },
                { "IngameCutscene06Headmaster04", "Machen Sie sich nichts vor! Wir alle wissen, dass es UNMÖGLICH ist, unsere \"speziellen\" Prüfungen zu bestehen." },
                { "IngameCutscene06Headmaster05", "Sie sind nicht die Erste, die diesen ominösen Club erwähnt..." },
                { "IngameCutscene06Headmaster06", "Wir müssen noch wachsamer sein! FINDEN SIE DIESE CHEATER!" },
                { "IngameCutscene06Headmaster07", "...ich lasse mir doch von ein paar Gören nicht meine Pläne durchkreuzen!" },
                { "IngameCutscene06DrillInstructor01", "Das kann nicht sein! Die Schüler MÜSSEN schummeln!" },
                { "IngameCutscene06Distracted01", "Aber wir haben niemanden beim Schummeln erwischt..." },
                { "IngameCutscene06Lovebottom01", "Na ja, vielleicht haben die Schüler einfach richtig hart gearbeitet..." },
                { "IngameCutscene06Watchdog01", "Ich habe von einem \"CHEATER\'S CLUB\" gehört, der verzweifelten Schülern hilft..." },
                { "IngameCutscene07Headmaster01", "Kollegen! Es bleiben nur noch wenige Prüfungen, um die QUOTE zu erfüllen." },
                { "IngameCutscene07Headmaster02", "Wegen Ihrer bisher erbärmlichen Ergebnisse habe ich beschlossen, einigen Ihrer Prüfungen beizuwohnen." },
                { "IngameCutscene07Headmaster03", "Ich sorge persönlich dafür, dass genug Schüler DURCHFALLEN!" },
                { "IngameCutscene07Headmaster04", "Fair? FAIR? Es geht nicht um Fairness! Es geht nur um meine...ich meine, unsere Ziele!" },
                { "IngameCutscene07Headmaster05", "Und ich lasse mir doch von ein paar Gören nicht unsere Pläne durchkreuzen!" },
                { "IngameCutscene07Headmaster06", "Das ist mir egal! Wissen Sie, was es heißt, eine Privatschule zu leiten?" },
                { "IngameCutscene07Headmaster07", "Das Geld? Die Möglichkeiten? Der Ruhm?" },
                { "IngameCutscene07Headmaster08", "Ich WILL diese Privatschule! VERSTANDEN?" },
                { "IngameCutscene07Headmaster09", "Und jetzt gehen Sie mir aus den Augen! ALLE!" },
                { "IngameCutscene07Lovebottom01", "Aber Sir! Das ist nicht fair! Die Schüler..." },
                { "IngameCutscene07Distracted01", "Aber...was ist mit den Schülern, die dann durchfallen?" },
                { "IngameCutscene08Distracted01", "Wo um Himmels willen ist das Ding? Warum verliere ich immer meine Sachen?" },
                { "IngameCutscene08Distracted02", "Was?! Wer?!" },
                { "IngameCutscene08Distracted03", "Ah, Ms. Goodheart...Sie haben mich ganz schön erschreckt." },
                { "IngameCutscene08Distracted04", "Natürlich! Was kann ich für Sie tun?" },
                { "IngameCutscene08Distracted05", "Ja, Mr. Cunningham scheint deswegen ziemlich aufgebracht zu sein!" },
                { "IngameCutscene08Distracted06", "Er wittert da eine VERSCHWÖRUNG!" },
                { "IngameCutscene08Distracted07", "Was???" },
                { "IngameCutscene08Distracted08", "Das klingt ziemlich mysteriös. Vielleicht sollten wir die Ohren offen halten." },
                { "IngameCutscene08Distracted09", "Mr. Cunningham wäre wirklich dankbar, wenn wir dieses Problem schnellstmöglich loswürden!" },
                { "IngameCutscene08Distracted10", "Nun, das wäre vielleicht eine gute Idee...er IST schließlich etwas aufbrausend!" },
                { "IngameCutscene08Distracted11", "Gern geschehen, meine Liebe." },
                { "IngameCutscene08Lovebottom01", "Mr. Sloan! Schön, Sie hier zu treffen." },
                { "IngameCutscene08Lovebottom02", "Hätten Sie einen Moment Zeit?" },
                { "IngameCutscene08Lovebottom03", "Wegen der letzten Testergebnisse..." },
                { "IngameCutscene08Lovebottom04", "Da könnte er auf der richtigen Spur sein." },
                { "IngameCutscene08Lovebottom05", "Es gibt Gerüchte über einen \"Cheater\'s Club\"." },
                { "IngameCutscene08Lovebottom06", "Leider konnte ich noch nicht mehr herausfinden." },
                { "IngameCutscene08Lovebottom07", "Was Mr. Cunningham angeht...vielleicht sollte ich es ihm jetzt noch nicht sagen..." },
                { "IngameCutscene08Lovebottom08", "Ich meine...bis ich mir absolut sicher bin?" },
                { "IngameCutscene08Lovebottom09", "Vielen Dank, Mr. Sloan. Ich wusste, dass Sie mir helfen können!" },
            }
        },
        {
            "Misc", new Dictionary<string, string>
            {
                { "Yes", "Ja" },
                { "CurrencySymbol", "$" },
                { "Restart", "Neustart" },
                { "Upgrade", "Upgrade" },
                { "Level", "Level" },
                { "Minutes", "Minuten" },
                { "Skill", "Skill" },
                { "Experience", "Erfahrung" },
                { "Money", "Geld" },
                { "LevelUp", "LEVEL UP!" },
                { "GradeAPlus", "A+" },
                { "GradeA", "A" },
                { "GradeB", "B" },
                { "GradeC", "C" },
                { "GradeF", "F" },
                { "NoSkillPoints", "Keine Skillpunkte" },
                { "SkillPoint", "Skillpunkt" },
                { "SkillPoints", "Skillpunkte" },
                { "Skip", "Überspringen" },
                { "AchievementUnlocked", "Erfolg freigeschaltet:" },
                { "ClubroomFacebookShare", "{facebookUserName} hat gerade ein Foto von seinem geheimen Clubraum gemacht. Hol dir deinen eigenen Clubraum in " + title + "!" },
                { "Credits", "Credits" },
                { "Additional", "Weitere" },
                { "Share", "Teilen" },
                { "EndScreenText", "E_N_D_E" },
                { "ThankYouForPlaying", "Danke, dass du " + title + " gespielt hast." },
                { "ClubroomTubeMailMissionAvailable", "Neues Angebot" },
                { "GradeAverage", "Notendurchschnitt: " },
                { "PlayedMission", "Missionen: " },
                { "Help", "HILFE" }
            }
        },
        {
            "Missions", new Dictionary<string, string>
            {
                { "cc_tut01Name", "Erste Schritte" },
                { "cc_tut01Briefing", @"Hallo!
				
				Bitte hilf mir bei diesem Musiktest! Ich krieg die ganzen Tonleitern einfach nicht hin… du MUSST mir helfen! Bitte, bitte?
				
				Carl" },
                { "cc_tut01Goal", "Carl muss den Test bestehen" },
                { "cc_tut02Name", "Lehrerliebling – behalt\'n im Auge!" },
                { "cc_tut02Briefing", @"Hallo!
				
				Bitte hilf mir bei diesem Mathetest! Ich krieg die ganzen Zahlen einfach nicht hin… du MUSST mir helfen! Bitte, bitte?
				
				Jamie" },
                { "cc_tut02Goal", "Jamie muss den Test bestehen" },
                { "cc_tut03Name", "Beeil dich!" },
                { "cc_tut03Briefing", @"Hallo!
				
				Bitte hilf mir bei diesem Mathetest! Ich krieg die ganzen Zahlen einfach nicht hin… du MUSST mir helfen! Bitte, bitte?
				
				Jamie" },
                { "cc_tut03Goal", "Jamie muss den Test bestehen" },
                { "cc_tut04Name", "Schmutzige Tricks" },
                { "cc_tut04Briefing", @"Hallo!
				
				Bitte hilf mir bei diesem Mathetest! Ich krieg die ganzen Zahlen einfach nicht hin… du MUSST mir helfen! Bitte, bitte?
				
				Jamie" },
                { "cc_tut04Goal", "Jamie muss den Test bestehen" },
                { "cc_tut05Name", "Fürs Team!" },
                { "cc_tut05Briefing", @"Oh nein! Wenn ich diesen Test verhaue… schaff ich das Schuljahr nicht! Abeeeer… Ihr seid doch die Jungs, die aus schlechten Noten gute machen, oder? Ich zahl euch ALLES!!!" },
                { "cc_tut05Goal", "Steve muss den Test bestehen" },
                { "cc_pract01Name", "Übung macht den Meister" },
                { "cc_pract01Briefing", "n/a" },
                { "cc_pract01Goal", "n/a" },
                { "Resource01Name", "Brauchst du was?" },
                { "Resource01Briefing", @"Hi, ich hab gehört, dass du vielleicht ein paar von meinen Sachen brauchen könntest.
				
				Ich mach dir ein Angebot, das du nicht ablehnen kannst.
				Es hat was mit meinem anstehenden Test zu tun… Interesse?
				
				Becky" },
                { "Resource01Goal", "Becky muss den Test bestehen" },
                { "Resource02Name", "Schau mal rein" },
                { "Resource02Briefing", @"Hallo!
				
				Hier sind ein paar Ersatzteile, die ich nicht mehr brauche. Vielleicht könnt ihr sie ja gebrauchen!
				
				Aber zuerst… könnt ihr mir bei meinem Test helfen?
				
				Mandy" },
                { "Resource02Goal", "Mandy muss den Test bestehen" },
                { "Resource03Name", "Ersatzteile" },
                { "Resource03Briefing", @"Hi!
				
				Ich hab gehört, dass ihr vielleicht ein paar von meinen Sachen brauchen könntet. Wie wär's mit einem Deal?
				
				Ihr helft mir bei diesem blöden Test… und dafür kriegt ihr mein Zeug?
				
				Kenny" },
                { "Resource03Goal", "Kenny muss den Test bestehen" },
                { "Resource04Name", "Frag einfach" },
                { "Resource04Briefing", @"Zeug? Teile? Krimskrams?
				
				Wenn ihr's braucht? Ich hab's! ;) Aber vorher müsstet ihr mir einen Gefallen tun… Interesse?
				
				Phil" },
                { "Resource04Goal", "Phil muss den Test bestehen" },
                { "Resource05Name", "Angebot" },
                { "Resource05Briefing", @"Hi Leute,
				
				ich hab ein Angebot für euch. Ein paar Teile, die ihr brauchen könntet, im Tausch gegen ein bisschen Hilfe bei meinem Test…
				
				Cindy" },
                { "Resource05Goal", "Cindy muss den Test bestehen" },
                { "Resource06Name", "Deal?" },
                { "Resource06Briefing", @"Wie wär's mit ein paar coolen Teilen, die ich gesammelt hab?
				
				Wenn ich richtig liege… könntet ihr Jungs eine helfende Hand gebrauchen? Und genau die brauche ich auch!
				
				Deal?
				
				Bob" },
                { "Resource06Goal", "Bob muss den Test bestehen" },
                { "Resource07Name", "Was brauchst du?" },
                { "Resource07Briefing", @"Hi, ich hab gehört, dass du vielleicht ein paar von meinen Sachen brauchen könntest.
				
				Ich mach dir ein Angebot, das du nicht ablehnen kannst.
				Es hat was mit meinem anstehenden Test zu tun… Interesse?
				
				Angus" },
                { "Resource07Goal", "Angus muss den Test bestehen" },
                { "Resource08Name", "Schau mal rein" },
                { "Resource08Briefing", @"Hallo!
				
				Hier sind ein paar Ersatzteile, die ich nicht mehr brauche. Vielleicht könnt ihr sie ja gebrauchen!
				
				Aber zuerst… könnt ihr mir bei meinem Test helfen?
				
				Christine" },
                { "Resource08Goal", "Christine muss den Test bestehen" },
                { "Resource09Name", "Teile zu teilen" },
                { "Resource09Briefing", @"Teile zu teilen!
				
				Muss ich noch mehr sagen? Wenn ihr Interesse habt… helft mir bei meinem anstehenden Test!
				
				Sind wir im Geschäft?
				
				Harry" },
                { "Resource09Goal", "Harry muss den Test bestehen" },
                { "Resource10Name", "Fehlen dir Teile?" },
                { "Resource10Briefing", @"Hey Schummler,
				
				ich hab eine riiiiesige Sammlung von allem möglichen Zeug… wenn ihr mal reinschauen wollt… müsst ihr mir erst einen Gefallen tun! ;)
				
				Ben" },
                { "Resource10Goal", "Ben muss den Test bestehen" },
                { "Resource11Name", "Teile zum Mitnehmen" },
                { "Resource11Briefing", @"Hi!
				
				Ich hab gehört, dass ihr vielleicht ein paar von meinen Sachen brauchen könntet. Wie wär's mit einem Deal?
				
				Ihr helft mir bei diesem blöden Test… und dafür kriegt ihr mein Zeug?
				
				Sarah" },
                { "Resource11Goal", "Sarah muss den Test bestehen" },
                { "Resource12Name", "Nimm dir ein paar Teile" },
                { "Resource12Briefing", @"Zeug? Teile? Krimskrams?
				
				Wenn ihr's braucht? Ich hab's! ;) Aber vorher müsstet ihr mir einen Gefallen tun… Interesse?
				
				Angela" },
                { "Resource12Goal", "Angela muss den Test bestehen" },
                { "Resource13Name", "Wie wär's mit Teilen?" },
                { "Resource13Briefing", @"Hi Leute,
				
				ich hab ein Angebot für euch. Ein paar Teile, die ihr brauchen könntet, im Tausch gegen ein bisschen Hilfe bei meinem Test…
				
				Gerald" },
                { "Resource13Goal", "Gerald muss den Test bestehen" },
                { "Resource14Name", "Deal? Oder nicht?" },
                { "Resource14Briefing", @"Wie wär's mit ein paar coolen Teilen, die ich gesammelt hab?
				
				Wenn ich richtig liege… könntet ihr Jungs eine helfende Hand gebrauchen? Und genau die brauche ich auch!
				
				Deal?
				
				Thomas" },
                { "Resource14Goal", "Thomas muss den Test bestehen" },
                { "Resource15Name", "Schau mal rein" },
                { "Resource15Briefing", @"Hallo!
				
				Hier sind ein paar Ersatzteile, die ich nicht mehr brauche. Vielleicht könnt ihr sie ja gebrauchen! Aber zuerst: Könnt ihr mir bei meinem Test helfen?
				
				Missy" },
                { "Resource15Goal", "Missy muss den Test bestehen" },
                { "MapTEST1Name", "Mathe nervt" },
                { "MapTEST1Briefing", @"Hallo!
				
				Ich hab ein riiiiesiges Problem! Ich hab total vergessen, mich auf die Matheprüfung heute vorzubereiten. Wenn ihr mir durch den Test helfen könntet… wär ich euch echt dankbar!
				
				Jamie" },
                { "MapTEST1Goal", "Jamie muss die Prüfung bestehen" },
                { "MapTEST2Name", "Romanes eunt domus" },
                { "MapTEST2Briefing", @"Hey Leute!
				
				Da sich mein Wissen über die alten Römer auf Zitate aus einer gewissen britischen Bibel-Komödie beschränkt, könnte ich bei der anstehenden Geschichtsprüfung echt Hilfe gebrauchen. Für euch springt auch eine nette Belohnung raus!
				
				Mandy" },
                { "MapTEST2Goal", "Mandy muss die Prüfung bestehen" },
                { "MapTEST3Name", "Vorsicht, Biologen!" },
                { "MapTEST3Briefing", @"Hey Joseph!
				
				Ich habe gehört, dass beim nächsten Test noch mehr Schüler durchfallen sollen. Kannst du etwas dagegen tun? Denk an unsere Abmachung!
				
				
				
				Miss Goodheart" },
                { "MapTEST3Goal", "ALLE KUNDEN müssen den Test bestehen" },
                { "MapTEST4Name", "GESUCHT" },
                { "MapTEST4Briefing", @"Gesucht!
				
				Brauche jemanden, der mich von meinen Physikproblemen befreit! Es gibt eine Belohnung, wenn ich was Besseres als ein F kriege! Interesse?
				
				Jim" },
                { "MapTEST4Goal", "Jim muss den Test bestehen" },
                { "MapTEST5Name", "Probleme!" },
                { "MapTEST5Briefing", @"Ich brauche schon wieder deine Hilfe, Joseph.
				Wenn dein Team Zeit hat, könnte ich ein paar … kreative Lösungen … gebrauchen.
				Du weißt schon, was ich meine! Hilf ihnen einfach! OK?
				
				
				
				
				Miss Goodheart" },
                { "MapTEST5Goal", "ALLE KUNDEN müssen den Test bestehen" },
                { "MapTEST6Name", "Mathe-Massaker" },
                { "MapTEST6Briefing", @"Hilfe!
				
				Ich brauche Unterstützung, damit die Prüfung nicht in einer Katastrophe endet! Ich bin SO was von geliefert… Es sei denn, ihr könnt mir helfen. Könnt ihr doch, oder?
				
				Harrison" },
                { "MapTEST6Goal", "Harrison muss den Test bestehen" },
                { "MapTEST7Name", "B.I.O." },
                { "MapTEST7Briefing", @"Hallo Leute!
				
				Ich glaube, es ist physiologisch unmöglich, an einem schönen Tag zu lernen! Apropos: Könnt ihr mir beim Biotest helfen? Es soll euer Schaden nicht sein!
				
				Travis" },
                { "MapTEST7Goal", "Travis muss den Test bestehen" },
                { "MapTEST8Name", "Triff die Töne" },
                { "MapTEST8Briefing", @"Hi Joseph!
				
				Ich bin's wieder. Wenn dein Team Zeit hat, brauche ich deine Hilfe für ein paar arme Schüler. Der Direktor hat sie auf seine schwarze Liste gesetzt!
				
				
				Miss Goodheart" },
                { "MapTEST8Goal", "ALLE KUNDEN müssen den Test bestehen!" },
                { "MapTEST9Name", "W.I.S.S.E.N" },
                { "MapTEST9Briefing", @"Hey Leute!
				
				Also, äh, ich hab gehört, ihr habt gewisse akademische… Fähigkeiten… und diese Fähigkeiten könnten theoretisch von jemandem in meiner 'Lage' genutzt werden… Checkt ihr, was ich meine, Bros?
				
				Andrew" },
                { "MapTEST9Goal", "Andrew muss den Test bestehen" },
                { "MapTEST10Name", "Mathe ist überall" },
                { "MapTEST10Briefing", @"Hallo Joseph!
				
				Der Direktor plant seinen nächsten Zug! Zeit, noch mehr Schüler vor seinen fiesen Plänen zu retten!
				
				Richtig, Joseph?
				
				
				Miss Goodheart" },
                { "MapTEST10Goal", "ALLE KUNDEN müssen den Test bestehen" },
                { "MapTEST11Name", "Mittelalter-Murks" },
                { "MapTEST11Briefing", @"Hey Leute!
				
				Statt das öde Geschichtsbuch zu lesen, hab ich mir einen Ritterfilm angeschaut. Guter Film! Aber für die Geschichtsprüfung reicht das nicht. Mein Taschengeld sagt mir allerdings, dass ihr mir helfen könntet :-P
				
				Kelly" },
                { "MapTEST11Goal", "Kelly muss den Test bestehen" },
                { "MapTEST12Name", "Biologantisch" },
                { "MapTEST12Briefing", @"Der Direktor schlägt wieder zu, Joseph! Ich habe die Liste der Schüler, die er durchfallen lassen will. Kann dein Team sie retten?
				
				Miss G." },
                { "MapTEST12Goal", "ALLE KUNDEN müssen den Test bestehen" },
                { "MapTEST13Name", "Biogefahr" },
                { "MapTEST13Briefing", @"Ach herrje, Joseph!
				
				Mir ist zu Ohren gekommen, dass bei einem Test noch mehr Schüler durchfallen sollen. Bitte trommel dein Team zusammen und hilf ihnen!
				
				Miss Goodheart" },
                { "MapTEST13Goal", "ALLE KUNDEN müssen den Test bestehen" },
                { "MapTEST14Name", "Danke für den Fisch" },
                { "MapTEST14Briefing", @"Joseph!
				
				Neuer Tag, neuer Test, bei dem der Direktor ein paar meiner Schüler durchfallen lassen will. Nicht mit mir! Ist dein Team bereit?
				
				Miss G." },
                { "MapTEST14Goal", "ALLE KUNDEN müssen den Test bestehen" },
                { "MapTEST15Name", "Die größten Hits" },
                { "MapTEST15Briefing", @"Liebe Cheats,
				
				ich stand noch nie auf Popmusik, und leider ist genau das das nächste Prüfungsthema. Könnt ihr euch für mich ähh… ""Boyband-Gejaule"" anhören?
				
				Sarah" },
                { "MapTEST15Goal", "Sarah muss den Test bestehen" },
                { "MapTEST16Name", "Darwins Fluch" },
                { "MapTEST16Briefing", @"Hallo!
				
				Schon mal von diesem Darwin-Typen gehört? Ja? Echt jetzt? Also ich nicht. Und heute ist der Biotest über sein Evolutionszeug. Es wäre also mega, wenn ihr mir aushelfen könntet!
				
				Frank" },
                { "MapTEST16Goal", "Frank muss den Test bestehen" },
                { "MapTEST17Name", "Krieg der Dreiecke" },
                { "MapTEST17Briefing", @"Hilf mir, Mr. Cheatthrough!
				
				Du bist meine einzige Hoffnung! Geometrie und ich, das passt einfach nicht… Könntest du mir mit deiner Gang durch diesen #'%$# Test helfen? Allein schaff ich das nie!
				
				Lisa" },
                { "MapTEST17Goal", "Lisa muss den Test bestehen" },
                { "MapTEST18Name", "Das Universum" },
                { "MapTEST18Briefing", @"Leute,
				
				das Universum hasst mich! Und ich weiß nicht mal, wie es entstanden ist! Irgendwas mit Urknall? 42? Keine Ahnung, HILFE!
				
				Harry" },
                { "MapTEST18Goal", "Harry muss den Test bestehen" },
                { "MapTEST19Name", "Grenzenlos" },
                { "MapTEST19Briefing", @"OK Joseph,
				
				wir brauchen dein Team wieder. Bei diesem Test sollen mindestens zwei Schüler durchfallen. Das dürfen wir nicht zulassen!
				
				Miss Goodheart" },
                { "MapTEST19Goal", "ALLE KUNDEN müssen den Test bestehen" },
                { "MapTEST20Name", "Politik, Schmolitik" },
                { "MapTEST20Briefing", @"Joseph!
				
				Der Direktor schlägt wieder zu! Wir brauchen erneut dein Team! Seid ihr bereit?
				
				
				
				Miss Goodheart" },
                { "MapTEST20Goal", "ALLE KUNDEN müssen den Test bestehen" },
                { "MapTEST21Name", "Die Gesetze der Physik" },
                { "MapTEST21Briefing", @"Joseph! Ist deine Crew bereit?
				
				
				Ich hab gerade erfahren, dass der Direktor ZWEI meiner Schüler durchfallen lassen will! Das darf NICHT passieren! Du MUSST ihnen helfen!
				
				Wir werden ein tolles Team!
				
				
				Miss Goodheart" },
                { "MapTEST21Goal", "ALLE KUNDEN müssen den Test bestehen" },
                { "MapTEST22Name", "Zurück durch die Zeit" },
                { "MapTEST22Briefing", @"Hey Leute!
				
				Wenn ich doch nur in die Zukunft reisen könnte! Dann würde ich mir die richtigen Antworten holen und den Test rocken… Aber wo ist ein Fluxkompensator, wenn man einen braucht?
				
				Ich brauche dich, Doc-- äh… Joseph!
				
				Marty" },
                { "MapTEST22Goal", "Marty muss den Test bestehen" },
                { "MapTEST23Name", "Einstein?" },
                { "MapTEST23Briefing", @"Einstein… Einstein… Ist das nicht der Hund aus diesem Zeitreisefilm? Anscheinend gab's auch so einen Typen mit dem Namen, der ziemlich schlaues Zeug gemacht hat… Ich könnte eure Hilfe also echt gut gebrauchen!
				
				Hannah" },
                { "MapTEST23Goal", "Hannah muss den Test bestehen" },
                { "MapTEST24Name", "Cheat 'n' Roll" },
                { "MapTEST24Briefing", @"Warum können wir die Instrumente nicht einfach lernen, indem wir eine Band gründen? Viel cooler als das ganze Theoriezeug, oder?

				Und genau dafür brauche ich euch, Cheats!
				
				Travis" },
                { "MapTEST24Goal", "Travis muss den Test bestehen" },
                { "MapTEST25Name", "Rechne das mal aus!" },
                { "MapTEST25Briefing", @"Hey Leute!
				
				Es ist wieder Mathezeit … wenn wir doch nur einen Taschenrechner benutzen dürften! Aber ihr wisst doch, wie man an gute Noten kommt, oder?
				
				Zumindest hab ich das so gehört?
				
				Andrea" },
                { "MapTEST25Goal", "Andrea muss den Test bestehen" },
                { "MapTEST26Name", "Physik-Albtraum" },
                { "MapTEST26Briefing", @"Leute!
				
				Mein blöder Hund hat meinen Spickzettel gefressen! Ich bin SO was von geliefert! Aber ich hab gehört, dass ihr uns Dummköpfen helfen könnt, stimmt das?
				
				Toby" },
                { "MapTEST26Goal", "Toby muss den Test bestehen" },
                { "MapTEST27Name", "Kopfrechnen" },
                { "MapTEST27Briefing", @"Joseph!
				
				Hier sind die nächsten Opfer des Direktors! Ohne deine Hilfe schaffen sie es nicht!
				Wir müssen etwas tun!
				
				
				Miss G." },
                { "MapTEST27Goal", "ALLE KUNDEN müssen den Test bestehen" },
                { "MapTEST28Name", "Seziere mich!" },
                { "MapTEST28Briefing", @"Hallo Joseph!
				
				Ich hoffe, du bist gerade nicht zu beschäftigt. Ich könnte deine Hilfe nämlich wieder gut gebrauchen! Noch mehr Schüler sind auf dich angewiesen!
				
				
				
				Miss G." },
                { "MapTEST28Goal", "ALLE KUNDEN müssen den Test bestehen" },
                { "MapTEST29Name", "Was kostet der Fisch?" },
                { "MapTEST29Briefing", @"Hey Schummler!
				
				GESUCHT: Jemand, der mich von meinen Bioproblemen befreit!

				BELOHNUNG: Eine Umarmung und Pausengeld.
				
				Interesse?
				
				Kristen" },
                { "MapTEST29Goal", "Kristen muss den Test bestehen" },
                { "MapTEST30Name", "Veni, Vidi, Egal" },
                { "MapTEST30Briefing", @"Caesar hat den Rubikon überschritten? Na und? Ich kam, sah und es war mir total egal. Wenn ich über so Zeug was wissen wollte, würde ich mir eine Doku im Fernsehen anschauen.
				
				Pete" },
                { "MapTEST30Goal", "Pete muss den Test bestehen" },
                { "MapTEST31Name", "No Physik - No Cry" },
                { "MapTEST31Briefing", @"MANN! Warum müssen wir überhaupt in den Physikunterricht? Ich will Gärtnerin werden, keine RAKETENWISSENSCHAFTLERIN! Könnt ihr mich durch diesen Test bringen?
				
				Mariah" },
                { "MapTEST31Goal", "Mariah muss den Test bestehen" },
                { "MapTEST32Name", "Unterm Mikroskop" },
                { "MapTEST32Briefing", @"Hallo Joseph,
				
				ich brauche deine Hilfe!
				
				Diese Schüler sollen heute beim Biotest durchfallen, das dürfen wir nicht zulassen! Ich werde dich für deine Mühe entschädigen.
				
				Miss Goodheart" },
                { "MapTEST32Goal", "ALLE KUNDEN müssen den Test bestehen" },
                { "MapTEST33Name", "Tastenkünstler" },
                { "MapTEST33Briefing", @"Warum hab ich bloß kein Händchen für Musik? Vielleicht ist sie einfach zu langweilig! Aber wisst ihr, was nicht langweilig ist? Euch bei eurer Arbeit zuzusehen.
				
				Also, wie wär's, Schummler?
				
				Rebecca" },
                { "MapTEST33Goal", "Rebecca muss den Test bestehen" },
                { "MapTEST34Name", "Eins und Eins" },
                { "MapTEST34Briefing", @"Hey Leute!
				
				Ich weiß, ich weiß… Ich hätte echt für den Test lernen sollen… Aber ins Kino zu gehen kam mir wie eine VIEL bessere Idee vor! Also brauche ich jetzt eure Hilfe…

				Ich geb euch sogar mein Pausengeld! OK?
				
				Brandon" },
                { "MapTEST34Goal", "Brandon muss den Test bestehen" },
                { "MapTEST35Name", "Römer - Omen" },
                { "MapTEST35Briefing", @"Schnell, Joseph!
				
				Der Test fängt gleich an, und ich hab gerade erfahren, dass er manipuliert wurde! Nur du und dein Team könnt jetzt noch etwas dagegen tun!
				
				Miss Goodheart" },
                { "MapTEST35Goal", "ALLE KUNDEN müssen den Test bestehen" },
                { "MapTEST36Name", "Physik Reloaded" },
                { "MapTEST36Briefing", @"Kannst du mir noch mal helfen, Joseph?
				
				Ich hab sonst niemanden, den ich fragen kann… Wir MÜSSEN diesen armen Schülern helfen. Was der Direktor da macht, ist einfach falsch… das weißt du!
				
				
				
				Miss G." },
                { "MapTEST36Goal", "ALLE KUNDEN müssen den Test bestehen" },
                { "MapTEST37Name", "Nur die Schlausten überleben" },
                { "MapTEST37Briefing", @"Hey Leute!
				
				Mein Vater sagt immer: ""Wer dumm ist, muss wenigstens hart im Nehmen sein!"". Ich bin vielleicht ein Dummkopf und ein Schwächling…. Aber ich hab ja euch!
				
				Robert" },
                { "MapTEST37Goal", "Robert muss den Test bestehen" },
                { "MapTEST38Name", "Morituri te salutant" },
                { "MapTEST38Briefing", @"Ich fühl mich wie diese armen Gladiatoren… Ich bin auch verloren, wenn mir der berühmte Cheater's Club nicht hilft! Könnt ihr mir helfen? Vielleicht kriegen wir zusammen den ""Daumen hoch"" vom Kaiser?
				
				Kate" },
                { "MapTEST38Goal", "Kate muss den Test bestehen" },
                { "MapTEST39Name", "Keine Panik" },
                { "MapTEST39Briefing", @"Hilf mir!
				
				Mathe ist mein geschworener Erzfeind! Wenn ich noch einen Test verhaue… kriege ich RIESIGEN Ärger! Dann kriege ich von meinen Eltern Hausarrest BIS IN ALLE EWIGKEIT!

				Bitte lass das nicht zu!
				
				Betty" },
                { "MapTEST39Goal", "Betty muss den Test bestehen" },
                { "MapTEST40Name", "Mathe für Anfänger" },
                { "MapTEST40Briefing", @"Wenn ich noch eine einzige Malaufgabe rechnen muss, schmilzt mir glatt das Hirn! Ich hab schon Albträume davon!
				
				Aber ihr kriegt das für mich hin, oder?
				
				Cindy" },
                { "MapTEST40Goal", "Cindy muss den Test bestehen" },
                { "MapTEST41Name", "Urknall? Na und!" },
                { "MapTEST41Briefing", @"Hallo Joseph!
				
				Seid ihr bereit für etwas Action? Bei diesem Test durchzuschummeln ist für einige meiner Schüler entscheidend!
				Diese Abmachung ist wirklich fruchtbar! Findest du nicht?
				
				
				Miss G." },
                { "MapTEST41Goal", "ALLE KUNDEN müssen den Test bestehen" },
                { "MapTEST42Name", "Damals ..." },
                { "MapTEST42Briefing", @"Hi Leute!
				
				Es gibt viel zu viele wichtige Ereignisse in unserer Geschichte… Wie soll sich IRGENDWER das ganze Zeug merken??? Ich würde euch echt gut bezahlen, wenn ich mir das alles NICHT merken muss! ;)
				
				Andrew" },
                { "MapTEST42Goal", "Andrew muss den Test bestehen" },
                { "MapTEST43Name", "Nummer fünf!" },
                { "MapTEST43Briefing", @"Ich hasse diese blöden Zahlen! Es gibt so viele davon… und es kommen immer mehr! Eine helfende Hand bei diesem Test wäre echt der Hammer!
				
				Hank" },
                { "MapTEST43Goal", "Hank muss den Test bestehen" },
                { "MapTEST44Name", "Anatomie" },
                { "MapTEST44Briefing", @"Das ist alles, was ich über Anatomie weiß: ""Essen geht da rein, und dann kommt es da wieder raus."" Ihr müsst mir helfen, die Note zu schaffen!
				
				Biiiiiiitte?
				
				Michael" },
                { "MapTEST44Goal", "Michael muss den Test bestehen" },
                { "MapTEST45Name", "Dinos sind ALT" },
                { "MapTEST45Briefing", @"Gute Noten sind heutzutage schwer zu kriegen… Und ich brauche gerade WIRKLICH welche! Es wäre mega, wenn mir die berühmten Cheats zu Hilfe kommen könnten!
				
				Was sagt ihr?
				
				Dillon" },
                { "MapTEST45Goal", "Dillon muss den Test bestehen" },
                { "MapTEST46Name", "Nie wieder Physik" },
                { "MapTEST46Briefing", @"Liebes Cheater-Team,
				
				ich verstehe KEIN WORT von dem, was der Lehrer sagt! Der könnte genauso gut Französisch reden…
				
				Ich brauche eure Magie!
				
				Mary" },
                { "MapTEST46Goal", "Mary muss den Test bestehen" },
                { "MapTEST47Name", "Zahlen zählen" },
                { "MapTEST47Briefing", @"Joseph!
				
				Bitte hilf diesen Schülern bei der Matheprüfung! Ich kann einfach nicht mit ansehen, wie sie wegen des Direktors durchfallen… Du MUSST mir helfen, Joseph!
				
				
				
				Miss G." },
                { "MapTEST47Goal", "ALLE KUNDEN müssen den Test bestehen" },
                { "MapTEST48Name", "Hau ab, Physik!" },
                { "MapTEST48Briefing", @"Bitte, Joseph!
				
				Ich habe einen neuen Auftrag für dich und dein Team! Hilf diesen Kids und vermassle dem Direktor seinen fiesen Plan!
				
				
				
				Miss G." },
                { "MapTEST48Goal", "ALLE KUNDEN müssen den Test bestehen" },
                { "MapTEST49Name", "O Sole Bio" },
                { "MapTEST49Briefing", @"Joseph!
				
				Mach dein Team bereit und hilf diesen Kids! Ohne dich schaffen sie es nicht! Du bist ihre einzige Hoffnung!
				
				
				
				Miss Goodheart" },
                { "MapTEST49Goal", "ALLE KUNDEN müssen den Test bestehen" },
                { "MapTEST50Name", "Es war einmal" },
                { "MapTEST50Briefing", @"Hey Leute!
				
				Es gibt viel zu viele berühmte historische Persönlichkeiten… und jede von ihnen hat mindestens ein noch berühmteres Zitat, das ich mir einfach nicht merken kann!
				
				Hilfe? Irgendwer?
				
				
				Martin" },
                { "MapTEST50Goal", "Martin muss die Prüfung bestehen" },
                { "MapTEST51Name", "Antike Welt" },
                { "MapTEST51Briefing", @"Hey Leute!
				
				Die Antike ist sooo langweilig! Ich kann mich einfach nicht aufraffen, was über verlorene Kulturen und tote Sprachen zu lernen…
				Könnt ihr mir bei diesem Geschichtstest helfen? Das wäre SO cool!
				
				Ich kann euch bezahlen!
				
				
				Stefani" },
                { "MapTEST51Goal", "Stefani muss die Prüfung bestehen" }
            }
        },
        {
            "Rooms", new Dictionary<string, string>
            {
                { "MusicRoom", "Musik" },
                { "PhysicsRoom", "Physik" },
                { "BiologyRoom", "Biologie" },
                { "HistoryRoom", "Geschichte" },
                { "MathsRoom", "Mathe" },
                { "CheatersClub", "Cheater's Club" },
                { "ResourceRoom", "Werken" },
                { "MusicRoomExamName", "Musikprüfung" },
                { "PhysicsRoomExamName", "Physikprüfung" },
                { "BiologyRoomExamName", "Biologieprüfung" },
                { "HistoryRoomExamName", "Geschichtsprüfung" },
                { "MathsRoomExamName", "Matheprüfung" },
                { "ResourceRoomExamName", "Werkprüfung" }
            }
        },
        {
            "Skills", new Dictionary<string, string>
            {
                { "Copy", "Abschreiben" },
                { "Copy1Description", "Schreib die Antworten eines Mitschülers ab." },
                { "Copy2Description", "Schnelleres Abschreiben." },
                { "Copy3Description", "Noch schnelleres Abschreiben." },
                { "Copy4Description", "Mehrere Antworten können gleichzeitig abgeschrieben werden." },
                { "Communicator", "Telefonjoker" },
                { "Communicator1Description", "Ruf den Hausmeister an und frag nach den richtigen Antworten. Keine Garantie, dass er sie weiß! Neville muss sitzen." },
                { "Communicator2Description", "Verkürzte Abklingzeit." },
                { "Communicator3Description", "Schnellerer Verbindungsaufbau." },
                { "Communicator4Description", "Höhere Chance auf richtige Antworten." },
                { "FlyFlap", "Schnappen" },
                { "FlyFlap1Description", "Schnapp deinen Sitznachbarn mit einer Fliegenklatsche die Antworten weg. Neville muss sitzen." },
                { "FlyFlap2Description", "Verkürzte Abklingzeit." },
                { "FlyFlap3Description", "Verkürzte Abklingzeit." },
                { "FlyFlap4Description", "Alle verfügbaren Antworten werden gleichzeitig geschnappt." },
                { "Drones", "Drohnen" },
                { "Drones1Description", "Schreib mit einer fliegenden Drohne Antworten von Schülern ab. Neville muss sitzen." },
                { "Drones2Description", "Höhere Drohnengeschwindigkeit." },
                { "Drones3Description", "Schnelleres Abschreiben." },
                { "Drones4Description", "Eine zusätzliche Drohne kann eine zweite Antwort abschreiben." },
                { "Charm", "Charme" },
                { "Charm1Description", "Wickle einen Schüler mit deinem Charme um den Finger. Angeworbene Schüler helfen deinen Schummlern." },
                { "Charm2Description", "Schnelleres Bezirzen." },
                { "Charm3Description", "Längere Dauer." },
                { "Charm4Description", "Chance, einen zweiten Schüler zu bezirzen." },
                { "GroupCharm", "Charmeoffensive" },
                { "GroupCharm1Description", "Wirb mit deinen Tanzmoves eine ganze Gruppe von Schülern an." },
                { "GroupCharm2Description", "Schnelleres Bezirzen." },
                { "GroupCharm3Description", "Längere Dauer." },
                { "GroupCharm4Description", "Größere Reichweite." },
                { "Threaten", "Einschüchtern" },
                { "Threaten1Description", "Wirb Schüler sofort an! Eingeschüchterte Schüler geben Zettel langsamer weiter." },
                { "Threaten2Description", "Längere Dauer." },
                { "Threaten3Description", "Längere Dauer." },
                { "Threaten4Description", "Verkürzte Abklingzeit." },
                { "Bribing", "Bestechen" },
                { "Bribing1Description", "Bestich Schüler mit Bargeld! Wirbt schneller an als Charme, hält aber nicht so lange. Ashley muss sitzen." },
                { "Bribing2Description", "Schnelleres Bestechen." },
                { "Bribing3Description", "Längere Dauer." },
                { "Bribing4Description", "Größere Reichweite." },
                { "Blowtube", "Spuckekugel" },
                { "Blowtube1Description", "Lenk einen Lehrer oder Lehrerliebling mit einer Spuckekugel ab. Brett muss sitzen." },
                { "Blowtube2Description", "Längere Dauer." },
                { "Blowtube3Description", "Verkürzte Abklingzeit." },
                { "Blowtube4Description", "Triff ein zweites Ziel, falls eins in der Nähe ist." },
                { "Signal", "Melden" },
                { "Signal1Description", "Lock einen Lehrer mit einer Scheinfrage zum Tisch des Jocks. Brett muss sitzen." },
                { "Signal2Description", "Längere Dauer." },
                { "Signal3Description", "Verkürzte Abklingzeit." },
                { "Signal4Description", "Längere Dauer." },
                { "Sneeze", "Niesen" },
                { "Sneeze1Description", "Erzeuge eine Nies-Schockwelle, um alle Lehrer und Lehrerlieblinge in der Nähe abzulenken. Brett muss sitzen." },
                { "Sneeze2Description", "Größerer Radius." },
                { "Sneeze3Description", "Längere Dauer." },
                { "Sneeze4Description", "Schnellere Schockwelle." },
                { "FireCracker", "Knaller" },
                { "FireCracker1Description", "Platziere bis zu 3 Knaller und zünde sie im richtigen Moment, um einen Lehrer abzulenken." },
                { "FireCracker2Description", "Verkürzte Abklingzeit." },
                { "FireCracker3Description", "Längere Dauer." },
                { "FireCracker4Description", "Größerer Radius." },
                { "None", "n/a" },
                { "None1Description", "Skill noch nicht verfügbar" },
                { "FireAlarm", "Feueralarm" },
                { "FireAlarm1Description", "Joseph lenkt alle Lehrer und Lehrerlieblinge mit einem falschen Feueralarm ab." },
                { "TimeBandit", "Zeitbandit" },
                { "TimeBandit1Description", "Joseph erzeugt einen Zeitstrudel, der alle außer den Schummlern verlangsamt." },
                { "Discovery", "Entdeckung" },
                { "Discovery1Description", "Joseph deckt kurzzeitig alle verfügbaren Antworten auf." },
                { "Pathfinder", "Pfadfinder" },
                { "Pathfinder1Description", "Joseph zeigt dir, wo\'s langgeht: Ein Teil der Lehrer-Patrouille wird aufgedeckt." },
                { "Bees", "Bienen" },
                { "Bees1Description", "Joseph lässt\'s summen: Ein lähmender Bienenschwarm stürzt sich auf alle Lehrer und Lehrerlieblinge." },
                { "Lullaby", "Schlaflied: Abschreiben dauert länger." },
                { "Compensate", "Ausgleich: Chance auf geschärfte Sinne nach einer Ablenkung." },
                { "HearingDevice", "Hörgerät: Chance auf besseres Gehör." },
                { "FalseFriend", "Falscher Freund: Chance, dem Kunden Antworten zu klauen." },
                { "StayOnTarget", "Beobachter: Der Direktor achtet besonders auf die Kunden." },
                { "Immunity", "Immunität: Chance, immun gegen Ablenkungen zu werden." },
                { "AngerManagement", "Wut: Extrem geschärfte Sinne nach Ablenkungen." },
                { "Restrictor", "Unerbittlich: Erwischte Schüler müssen erneut überredet werden." },
                { "PetBuff", "Lieblings-Buff: Chance, die Sicht eines Lehrerlieblings zu verbessern." },
                { "Converter", "Gehirnwäsche: Chance, einen Schüler in einen Lehrerliebling zu verwandeln." },
                { "Punisher", "Bestrafer: Der Nerd verliert alle gesammelten Antworten, wenn er erwischt wird." },
                { "Intimidator", "Einschüchterer: Schüler zu überreden dauert länger." },
                { "DemotivationalSpeech", "Demotivationsrede: Demotivierte Schüler müssen erneut überredet werden." },
                { "Lovely", "Liebenswert: Zettel weitergeben dauert länger." },
                { "SpecialGlasses", "Spezialbrille: Chance, ihr Sichtfeld zu erweitern." },
                { "InThought", "Gedankenverloren: Chance, unaufmerksam zu sein." },
                { "EffectFalseFriend", "Psst" },
                { "FirecrackerUseButton", "BUMM" },
                { "DroneStopButton", "Stopp" },
                { "EffectInThought", "?" },
                { "EffectPunisher", "!" }
            }
        },
        {
            "Story", new Dictionary<string, string>
            {
                { "Chapter1Headline", "Episode 1 - Der Anfang" },
                { "Chapter1HeadlineOnly", "Der Anfang" },
                { "Chapter2Headline", "Episode 2 - Der Cheater's Club" },
                { "Chapter2HeadlineOnly", "Der Cheater's Club" },
                { "Chapter3Headline", "Episode 3 - Eine Macht des Guten" },
                { "Chapter3HeadlineOnly", "Eine Macht des Guten" },
                { "Chapter4Headline", "Episode 4 - Jetzt wird's hart" },
                { "Chapter4HeadlineOnly", "Jetzt wird's hart" },
                { "Chapter5Headline", "Episode 5 - Die Abschlussprüfungen" },
                { "Chapter5HeadlineOnly", "Die Abschlussprüfungen" }
            }
        },
        {
            "Trophy", new Dictionary<string, string>
            {
                { "GlobeTitle", "Globus" },
                { "GlobeDescription", "Schummeln ist unsere Welt!" },
                { "TVBoardTitle", "Fernseher" },
                { "TVBoardDescription", "Jeder Clubraum braucht einen Fernseher!" },
                { "SkeletonMexicanTitle", "Sanchez" },
                { "SkeletonMexicanDescription", "Ob es hilft, wenn wir ihn füttern?" },
                { "TubaTitle", "Tuba" },
                { "TubaDescription", "Wir sollten echt eine Band gründen!" },
                { "AquariumTitle", "Aquarium" },
                { "AquariumDescription", "Fische anschauen beruhigt die Nerven!" },
                { "NerdGhostTitle", "Los, Neville!" },
                { "NerdGhostDescription", "Neville ist ein geborener Schummler!" },
                { "CheerleaderGhostTitle", "Los, Ashley!" },
                { "CheerleaderGhostDescription", "Ashley ist eine echte Charme-Königin." },
                { "JockGhostTitle", "Los, Brett!" },
                { "JockGhostDescription", "Brett ist der Meister der Ablenkung." },
                { "JanitorGhostTitle", "Los, Joseph!" },
                { "JanitorGhostDescription", "Joseph ist der Gründer des Cheater's Club." },
                { "SkeletonTitle", "Skeletony" },
                { "SkeletonDescription", "Muss kalt sein… so ganz ohne Klamotten…" },
                { "WhiteboardTitle", "Whiteboard" },
                { "WhiteboardDescription", "Bitte nicht rumkritzeln! Haltet die Tafeln sauber!" },
                { "ComputerTitle", "Computer" },
                { "ComputerDescription", "Was würden wir nur ohne Computer machen?" },
                { "GuitarTitle", "Gitarre" },
                { "GuitarDescription", "Musik besänftigt selbst die wildesten Bestien… vielleicht sogar unsere Lehrer?" },
                { "MicroscopeTitle", "Mikroskop" },
                { "MicroscopeDescription", "Unterm Mikroskop sieht alles riesig aus!" },
                { "DummyDistractedTitle", "Mr. Sloan" },
                { "DummyDistractedDescription", "Mr. Sloan lässt sich leicht ablenken. Gegen unsere Schummelei hat er keine Chance!" },
                { "DummyWatchdogTitle", "Mrs. Strickler" },
                { "DummyWatchdogDescription", "Mrs. Strickler ist eine harte Nuss. Aber wir werden siegen!" },
                { "DummyLovebottomTitle", "Miss Goodheart" },
                { "DummyLovebottomDescription", "Miss Goodheart hat ein Herz aus Gold. Da bringt man das Schummeln kaum übers Herz!" },
                { "DummyTeachstructorTitle", "Mr. Jackson" },
                { "DummyTeachstructorDescription", "Mr. Jackson kennt keine Gnade mit Schummlern. Zum Glück erwischt er uns nie!" },
                { "DummyHeadmasterTitle", "Mr. Cunningham" },
                { "DummyHeadmasterDescription", "Mr. Cunningham will die Schule schließen. Aber wir halten ihn auf!" }
            }
        },
        {
            "TubeMail", new Dictionary<string, string>
            {
                { "tubemail1Title", "Brauchst du was?" },
                { "tubemail1Text", @"Hi, ich hab gehört, dass du vielleicht ein paar von meinen Sachen brauchen könntest. Ich mach dir ein Angebot, das du nicht ablehnen kannst. Es hat was mit dem anstehenden Test zu tun… Interesse?
				
				Peter" },
                { "tubemail1Demand", "Du und deine Gang müsst mir bei diesem Test helfen! Eine Hand wäscht die andere!" },
                { "tubemail2Title", "Geld für Teile?" },
                { "tubemail2Text", @"Willst du ein paar von meinen Sachen kaufen? Ich brauch sie nicht mehr …
				
				Doug" },
                { "tubemail2Demand", "Ich mach dir ein gutes Angebot! Was sagst du? Sind wir im Geschäft?" },
                { "tubemail3Title", "Suuuuper Ersatzteile?" },
                { "tubemail3Text", @"Willst du ein paar von meinen Sachen kaufen? Ich brauch sie nicht mehr …
				
				Gerald" },
                { "tubemail3Demand", "Ich mach dir ein gutes Angebot! Was sagst du? Sind wir im Geschäft?!" },
                { "tubemail4Title", "Lust auf einen Deal?" },
                { "tubemail4Text", @"Willst du ein paar von meinen Sachen kaufen? Ich brauch sie nicht mehr …
				
				Lynn" },
                { "tubemail4Demand", "Ich mach dir ein gutes Angebot! Was sagst du? Sind wir im Geschäft?" },
                { "tubemail5Title", "Interesse an ein paar Teilen?" },
                { "tubemail5Text", @"Willst du ein paar von meinen Sachen kaufen? Ich brauch sie nicht mehr …
				
				Parker" },
                { "tubemail5Demand", "Ich mach dir ein gutes Angebot! Was sagst du? Sind wir im Geschäft?" },
                { "tubemail6Title", "Geld für Teile?" },
                { "tubemail6Text", @"Willst du ein paar von meinen Sachen kaufen? Ich brauch sie nicht mehr …
				
				Mike" },
                { "tubemail6Demand", "Ich mach dir ein gutes Angebot! Was sagst du? Sind wir im Geschäft?" },
                { "tubemail7Title", "Schau mal rein" },
                { "tubemail7Text", @"Hallo. Hier sind ein paar Ersatzteile, die ich nicht mehr brauche. Vielleicht kannst du sie ja gebrauchen! Aber zuerst: Kannst du mir bei meinem Test helfen?
				
				Susan" },
                { "tubemail7Demand", "Du und deine Gang müsst mir bei diesem Test helfen! Eine Hand wäscht die andere!" },
                { "tubemail8Title", "Ersatzteile" },
                { "tubemail8Text", @"Hi, ich hab gehört, dass du vielleicht ein paar von meinen Sachen brauchen könntest. Wie wär's mit einem Deal? Du hilfst mir bei diesem blöden Test… und dafür kriegst du mein Zeug?
				
				Andrea" },
                { "tubemail8Demand", "Du und deine Gang müsst mir bei diesem Test helfen! Eine Hand wäscht die andere!" },
                { "tubemail9Title", "Frag einfach" },
                { "tubemail9Text", @"Zeug? Teile? Krimskrams? Wenn du's brauchst? Ich hab's! ;) Aber vorher müsstest du mir einen Gefallen tun… Interesse?
				
				Harold" },
                { "tubemail9Demand", "Du und deine Gang müsst mir bei diesem Test helfen! Eine Hand wäscht die andere!" },
                { "tubemail10Title", "Angebot" },
                { "tubemail10Text", @"Hi Leute, ich hab ein Angebot für euch. Ein paar Teile, die ihr brauchen könntet, im Tausch gegen ein bisschen Hilfe bei meinem Test…
				
				Frank" },
                { "tubemail10Demand", "Du und deine Gang müsst mir bei diesem Test helfen! Eine Hand wäscht die andere!" },
                { "tubemail11Title", "Sind wir im Geschäft?" },
                { "tubemail11Text", @"Wie wär's mit ein paar coolen Teilen, die ich gesammelt hab? Wenn ich richtig liege… könntet ihr eine helfende Hand gebrauchen? Und genau die brauche ich auch! Deal?
				
				Darren" },
                { "tubemail11Demand", "Du und deine Gang müsst mir bei diesem Test helfen! Eine Hand wäscht die andere!" },
                { "tubemail12Title", "Teile zu teilen" },
                { "tubemail12Text", @"Teile zu teilen! Muss ich noch mehr sagen? Wenn du Interesse hast … hilf mir bei meinem anstehenden Test! Sind wir im Geschäft?
				
				Robert" },
                { "tubemail12Demand", "Du und deine Gang müsst mir bei diesem Test helfen! Eine Hand wäscht die andere!" },
                { "tubemail13Title", "Fehlen dir Teile?" },
                { "tubemail13Text", @"Ich hab eine riiiiesige Sammlung von allem möglichen Zeug … wenn du mal reinschauen willst … musst du mir erst einen Gefallen tun! ;)
				
				Cindy" },
                { "tubemail13Demand", "Du und deine Gang müsst mir bei diesem Test helfen! Eine Hand wäscht die andere!" },
                { "tubemail14Title", "Teile!" },
                { "tubemail14Text", @"Zeug? Teile? Krimskrams? Wenn du's brauchst? Ich hab's! ;) Aber vorher müsstest du mir einen Gefallen tun… Interesse?
				
				Jessica" },
                { "tubemail14Demand", "Du und deine Gang müsst mir bei diesem Test helfen! Eine Hand wäscht die andere!" },
                { "tubemail15Title", "Teile zum Mitnehmen" },
                { "tubemail15Text", @"Wie wär's mit ein paar coolen Teilen, die ich gesammelt hab? Wenn ich richtig liege … könntet ihr eine helfende Hand gebrauchen? Und genau die brauche ich auch! Deal?
				
				Brenda" },
                { "tubemail15Demand", "Du und deine Gang müsst mir bei diesem Test helfen! Eine Hand wäscht die andere!" },
                { "tubemail16Title", "Teile gebraucht?" },
                { "tubemail16Text", @"Hallo. Hier sind ein paar Ersatzteile, die ich nicht mehr brauche. Vielleicht kannst du sie ja gebrauchen!
				
				Greg" },
                { "tubemail16Demand", "Du und deine Gang müsst mir bei diesem Test helfen! Eine Hand wäscht die andere!" },
                { "tubemail17Title", "Schau mal, was ich hab" },
                { "tubemail17Text", @"Hi, ich hab gehört, dass du vielleicht ein paar von meinen Sachen brauchen könntest. Ich mach dir ein Angebot, das du nicht ablehnen kannst. Es hat was mit dem anstehenden Test zu tun… Interesse?
				
				Hank" },
                { "tubemail17Demand", "Du und deine Gang müsst mir bei diesem Test helfen! Eine Hand wäscht die andere!" },
                { "tubemail18Title", "Auf Teilejagd?" },
                { "tubemail18Text", @"Willst du ein paar von meinen Sachen kaufen? Ich brauch sie nicht mehr …
				
				Gabriel" },
                { "tubemail18Demand", "Ich mach dir ein gutes Angebot! Was sagst du? Sind wir im Geschäft?" },
                { "tubemail19Title", "AUSVERKAUF" },
                { "tubemail19Text", @"Willst du ein paar von meinen Sachen kaufen? Ich brauch sie nicht mehr …
				
				Gregory" },
                { "tubemail19Demand", "Ich mach dir ein gutes Angebot! Was sagst du? Sind wir im Geschäft?" },
                { "tubemail20Title", "Räumungsverkauf!" },
                { "tubemail20Text", @"Willst du ein paar von meinen Sachen kaufen? Ich brauch sie nicht mehr …
				
				Rosie" },
                { "tubemail20Demand", "Ich mach dir ein gutes Angebot! Was sagst du? Sind wir im Geschäft?" },
                { "tubemail21Title", "Der große Ausverkauf" },
                { "tubemail21Text", @"Willst du ein paar von meinen Sachen kaufen? Ich brauch sie nicht mehr …
				
				Michelle" },
                { "tubemail21Demand", "Ich mach dir ein gutes Angebot! Was sagst du? Sind wir im Geschäft?" },
                { "tubemail22Title", "Ich hab ein Angebot" },
                { "tubemail22Text", @"Willst du ein paar von meinen Sachen kaufen? Ich brauch sie nicht mehr …
				
				Maggie" },
                { "tubemail22Demand", "Ich mach dir ein gutes Angebot! Was sagst du? Sind wir im Geschäft?" },
                { "tubemail23Title", "Interesse an ein paar Teilen?" },
                { "tubemail23Text", @"Willst du ein paar von meinen Sachen kaufen? Ich brauch sie nicht mehr …
				
				Bridget" },
                { "tubemail23Demand", "Ich mach dir ein gutes Angebot! Was sagst du? Sind wir im Geschäft?" },
                { "tubemail24Title", "Lust, Geld auszugeben?" },
                { "tubemail24Text", @"Willst du ein paar von meinen Sachen kaufen? Ich brauch sie nicht mehr …
				
				Hobbie" },
                { "tubemail24Demand", "Ich mach dir ein gutes Angebot! Was sagst du? Sind wir im Geschäft?" },
                { "tubemail25Title", "Shoppingzeit" },
                { "tubemail25Text", @"Willst du ein paar von meinen Sachen kaufen? Ich brauch sie nicht mehr …
				
				Paula" },
                { "tubemail25Demand", "Ich mach dir ein gutes Angebot! Was sagst du? Sind wir im Geschäft?" },
                { "tubemail26Title", "Geld für Teile?" },
                { "tubemail26Text", @"Willst du ein paar von meinen Sachen kaufen? Ich brauch sie nicht mehr …
				
				Wanda" },
                { "tubemail26Demand", "Ich mach dir ein gutes Angebot! Was sagst du? Sind wir im Geschäft?" },
                { "tubemail27Title", "Teile übrig" },
                { "tubemail27Text", @"Ich hab eine riiiiesige Sammlung von allem möglichen Zeug … wenn du mal reinschauen willst … musst du mir erst einen Gefallen tun! ;)
				
				Sarah" },
                { "tubemail27Demand", "Du und deine Gang müsst mir bei diesem Test helfen! Eine Hand wäscht die andere!" },
                { "tubemail28Title", "Stöber mal" },
                { "tubemail28Text", @"Hi Leute, ich hab ein Angebot für euch. Ein paar Teile, die ihr brauchen könntet, im Tausch gegen ein bisschen Hilfe bei meinem Test …
				
				Brian" },
                { "tubemail28Demand", "Du und deine Gang müsst mir bei diesem Test helfen! Eine Hand wäscht die andere!" },
                { "tubemail29Title", "Nettes Angebot" },
                { "tubemail29Text", @"Hi, ich hab gehört, dass du vielleicht ein paar von meinen Sachen brauchen könntest. Wie wär's mit einem Deal? Du hilfst mir bei diesem blöden Test… und dafür kriegst du mein Zeug?
				
				Missy" },
                { "tubemail29Demand", "Du und deine Gang müsst mir bei diesem Test helfen! Eine Hand wäscht die andere!" },
                { "tubemail30Title", "Geld für Teile?" },
                { "tubemail30Text", @"Willst du ein paar von meinen Sachen kaufen? Ich brauch sie nicht mehr …
				
				Christine" },
                { "tubemail30Demand", "Ich mach dir ein gutes Angebot! Was sagst du? Sind wir im Geschäft?" },
                { "tubemail31Title", "Teile? Irgendwer?" },
                { "tubemail31Text", @"Willst du ein paar von meinen Sachen kaufen? Ich brauch sie nicht mehr …
				
				Reginald" },
                { "tubemail31Demand", "Ich mach dir ein gutes Angebot! Was sagst du? Sind wir im Geschäft?" },
                { "tubemail32Title", "Privatverkauf?" },
                { "tubemail32Text", @"Willst du ein paar von meinen Sachen kaufen? Ich brauch sie nicht mehr …
				
				Dougie" },
                { "tubemail32Demand", "Ich mach dir ein gutes Angebot! Was sagst du? Sind wir im Geschäft?" },
                { "tubemail33Title", "Brauchst du irgendwas?" },
                { "tubemail33Text", @"Willst du ein paar von meinen Sachen kaufen? Ich brauch sie nicht mehr …
				
				Nicole" },
                { "tubemail33Demand", "Ich mach dir ein gutes Angebot! Was sagst du? Sind wir im Geschäft?" },
                { "tubemail34Title", "Schau dir mein Lager an" },
                { "tubemail34Text", @"Willst du ein paar von meinen Sachen kaufen? Ich brauch sie nicht mehr …
				
				Susanna" },
                { "tubemail34Demand", "Ich mach dir ein gutes Angebot! Was sagst du? Sind wir im Geschäft?" },
                { "tubemail35Title", "Mein Angebot für dich" },
                { "tubemail35Text", @"Willst du ein paar von meinen Sachen kaufen? Ich brauch sie nicht mehr …
				
				Cathrin" },
                { "tubemail35Demand", "Ich mach dir ein gutes Angebot! Was sagst du? Sind wir im Geschäft?" },
                { "tubemail36Title", "Brauchst du das?" },
                { "tubemail36Text", @"Willst du ein paar von meinen Sachen kaufen? Ich brauch sie nicht mehr …
				
				Valentine" },
                { "tubemail36Demand", "Ich mach dir ein gutes Angebot! Was sagst du? Sind wir im Geschäft?" },
                { "tubemail37Title", "Ein gutes Angebot" },
                { "tubemail37Text", @"Willst du ein paar von meinen Sachen kaufen? Ich brauch sie nicht mehr …
				
				Walter" },
                { "tubemail37Demand", "Ich mach dir ein gutes Angebot! Was sagst du? Sind wir im Geschäft?" },
                { "tubemail38Title", "Schau dir das an!" },
                { "tubemail38Text", @"Willst du ein paar von meinen Sachen kaufen? Ich brauch sie nicht mehr …
				
				Kristina" },
                { "tubemail38Demand", "Ich mach dir ein gutes Angebot! Was sagst du? Sind wir im Geschäft?" },
                { "tubemail39Title", "Superangebot!" },
                { "tubemail39Text", @"Willst du ein paar von meinen Sachen kaufen? Ich brauch sie nicht mehr …
				
				Dillon" },
                { "tubemail39Demand", "Ich mach dir ein gutes Angebot! Was sagst du? Sind wir im Geschäft?" },
                { "tubemail40Title", "Echtes Schnäppchen" },
                { "tubemail40Text", @"Willst du ein paar von meinen Sachen kaufen? Ich brauch sie nicht mehr …
				
				Angelina" },
                { "tubemail40Demand", "Ich mach dir ein gutes Angebot! Was sagst du? Sind wir im Geschäft?" },
                { "tubemail41Title", "Kannst du widerstehen?" },
                { "tubemail41Text", @"Willst du ein paar von meinen Sachen kaufen? Ich brauch sie nicht mehr …
				
				Amy" },
                { "tubemail41Demand", "Ich mach dir ein gutes Angebot! Was sagst du? Sind wir im Geschäft?" },
                { "tubemail42Title", "Geld für Teile?" },
                { "tubemail42Text", @"Willst du ein paar von meinen Sachen kaufen? Ich brauch sie nicht mehr …
				
				Mary" },
                { "tubemail42Demand", "Ich mach dir ein gutes Angebot! Was sagst du? Sind wir im Geschäft?" },
                { "tubemail43Title", "Hol dir das Zeug!" },
                { "tubemail43Text", @"Willst du ein paar von meinen Sachen kaufen? Ich brauch sie nicht mehr …
				
				Claudia" },
                { "tubemail43Demand", "Ich mach dir ein gutes Angebot! Was sagst du? Sind wir im Geschäft?" },
                { "tubemail44Title", "Machen wir einen Deal" },
                { "tubemail44Text", @"Willst du ein paar von meinen Sachen kaufen? Ich brauch sie nicht mehr …
				
				Paul" },
                { "tubemail44Demand", "Ich mach dir ein gutes Angebot! Was sagst du? Sind wir im Geschäft?" },
                { "tubemail45Title", "Geld für Teile?" },
                { "tubemail45Text", @"Willst du ein paar von meinen Sachen kaufen? Ich brauch sie nicht mehr …
				
				Thomas" },
                { "tubemail45Demand", "Ich mach dir ein gutes Angebot! Was sagst du? Sind wir im Geschäft?" },
                { "tubemail46Title", "Lass uns tauschen" },
                { "tubemail46Text", @"Willst du ein paar von meinen Sachen kaufen? Ich brauch sie nicht mehr …
				
				Harry" },
                { "tubemail46Demand", "Ich mach dir ein gutes Angebot! Was sagst du? Sind wir im Geschäft?" },
                { "tubemail47Title", "Das ist mein Angebot" },
                { "tubemail47Text", @"Willst du ein paar von meinen Sachen kaufen? Ich brauch sie nicht mehr …
				
				Nick" },
                { "tubemail47Demand", "Ich mach dir ein gutes Angebot! Was sagst du? Sind wir im Geschäft?" },
                { "tubemail48Title", "TEILE! TEILE!" },
                { "tubemail48Text", @"Willst du ein paar von meinen Sachen kaufen? Ich brauch sie nicht mehr …
				
				Tina" },
                { "tubemail48Demand", "Ich mach dir ein gutes Angebot! Was sagst du? Sind wir im Geschäft?" },
                { "tubemail49Title", "Geld für Teile?" },
                { "tubemail49Text", @"Willst du ein paar von meinen Sachen kaufen? Ich brauch sie nicht mehr …
				
				Nina" },
                { "tubemail49Demand", "Ich mach dir ein gutes Angebot! Was sagst du? Sind wir im Geschäft?" },
                { "tubemail50Title", "Geld für Teile?" },
                { "tubemail50Text", @"Willst du ein paar von meinen Sachen kaufen? Ich brauch sie nicht mehr …
				
				Kyle" },
                { "tubemail50Demand", "Ich mach dir ein gutes Angebot! Was sagst du? Sind wir im Geschäft?" }
            }
        },
        {
            "Tutorial", new Dictionary<string, string>
            {
                { "Text_4_1_1", "Willkommen an der Lorberix Highschool" },
                { "Text_4_1_2", "Unsere Schummelei ist nicht unbemerkt geblieben" },
                { "Text_4_1_3", "Einer deiner Mitschüler hat ein ANGEBOT für euch" },
                { "Text_4_1_4", "Tippe auf das ANGEBOT." },
                { "Text_4_2_1", "Alles klar! Carl braucht bei diesem Test unsere Hilfe" },
                { "Text_4_2_2", "Er gibt uns alle nötigen INFORMATIONEN" },
                { "Text_4_2_3", "Das ZEITLIMIT" },
                { "Text_4_2_4", "Den SCHWIERIGKEITSGRAD" },
                { "Text_4_2_5", "Und die GEGNER, mit denen wir es zu tun bekommen" },
                { "Text_4_4_3", "Lehrer setzen während eines Tests manchmal sogar SPEZIALFÄHIGKEITEN ein, also sei vorsichtig." },
                { "Text_4_2_6", "Wenn du bereit bist, NIMM das Angebot AN und hilf dem armen Kerl!" },
                { "Text_4_3_1", "Da ist Carl, unser KUNDE! Zuerst stellen wir unser TEAM auf" },
                { "Text_4_3_2", "TIPPE auf FREIE TISCHE, um die Teamauswahl zu öffnen." },
                { "Text_4_3_4", "Setz ALLE deine Schummler an FREIE TISCHE. Der NERD sollte so nah wie möglich am KUNDEN sitzen!" },
                { "Text_4_3_15", "Jetzt, wo du einen ZWEITEN SKILL hast, kannst du ihn AUSRÜSTEN" },
                { "Text_4_3_16", "TIPPE auf eine Charakter-KARTE unten rechts!" },
                { "Text_4_3_17", "Jeder Schummler hat zwei Skill-SLOTS" },
                { "Text_4_3_18", "Rechts siehst du die verfügbaren Skills" },
                { "Text_4_3_19", "ZIEH Skills von rechts in einen Skill-Slot und LASS sie dort LOS" },
                { "Text_4_3_22", "Wenn du mit deinen Vorbereitungen fertig bist, tippe auf START, um den Test zu beginnen." },
                { "Text_1_1_6", "Mach dir um den Lehrer erst mal keine Sorgen. Der ist nicht wirklich gefährlich" },
                { "Text_1_1_1", "Da ist Carl, unser KUNDE" },
                { "Text_1_1_2", "Ohne unsere Hilfe besteht er diesen Test nie" },
                { "Text_1_1_3", "Siehst du die SPRECHBLASE?" },
                { "Text_1_1_4", "Er zeigt uns, welche ANTWORTEN er braucht" },
                { "Text_1_1_5", "Unser Job ist es, diese ANTWORTEN zu FINDEN und sie ihm zu BRINGEN" },
                { "Text_1_9_1", "Leider ist gerade keiner der Schüler bereit, uns zu helfen" },
                { "Text_1_9_2", "Zum Glück gehört der CHEERLEADER zu unserem Team" },
                { "Text_1_9_3", "Sie kann Schüler ÜBERREDEN, uns zu helfen" },
                { "Text_1_3_2", "TIPPE auf den CHEERLEADER, HALTE den Finger gedrückt und ZEICHNE einen WEG zu einer der MARKIERTEN POSITIONEN!" },
                { "Text_1_4_1", "Gut! Du kannst Charaktere STOPPEN, indem du noch mal auf sie TIPPST" },
                { "Text_1_4_2", "TIPPE auf den CHEERLEADER, um ihre SKILLS aufzurufen." },
                { "Text_1_4_3", "TIPPE auf CHARME, um den Skill auszuwählen." },
                { "Text_1_5_1", "Und jetzt TIPPE auf die SCHÜLERIN, um mit dem Überreden zu BEGINNEN!" },
                { "Text_1_9_7", "Super! Die Schülerin ist BEREIT, uns kurz zu HELFEN" },
                { "Text_1_9_8", "Sie zeigt uns, welche ANTWORTEN sie hat" },
                { "Text_1_10_1", "SCHICK den CHEERLEADER zurück an ihren TISCH!" },
                { "Text_1_10_2", "Jetzt kann der NERD die Antworten von dieser Schülerin ABSCHREIBEN" },
                { "Text_1_10_3", "Bring den NERD neben die Schülerin und setz seinen Skill ABSCHREIBEN ein!" },
                { "Text_1_5_2", "Hervorragend! Wie du siehst, hat der NERD die BENÖTIGTEN ANTWORTEN abgeschrieben" },
                { "Text_1_10_4", "Bring ihn jetzt zurück an seinen Tisch und GIB die Antworten an den KUNDEN WEITER." },
                { "Text_1_7_3", "Wähle seinen Skill ZETTEL WEITERGEBEN." },
                { "Text_1_7_5", "TIPPE jetzt auf die ÜBERREDETE Schülerin, um sie in die Kette AUFZUNEHMEN." },
                { "Text_1_7_6", "Und zum Schluss TIPPE auf den KUNDEN, um die Kette zu STARTEN." },
                { "Text_1_7_7", "Yeah! Die Antworten sind beim KUNDEN angekommen! Nur ÜBERREDETE Schüler geben Antworten weiter" },
                { "Text_1_8_1", "Aber der Kunde hat auch bei einem ANDEREN TEIL des Tests Probleme" },
                { "Text_2_1_2", "Leider arbeiten manche Schüler für den Lehrer" },
                { "Text_2_1_3", "Das sind die sogenannten LEHRERLIEBLINGE" },
                { "Text_2_1_4", "Sie versuchen, Schummler zu ERWISCHEN und beim Lehrer zu VERPETZEN" },
                { "Text_2_1_5", "Schau, DA ist einer davon" },
                { "Text_2_1_6", "Lehrerlieblinge sind NICHT IMMER aktiv" },
                { "Text_2_1_7", "Wenn du gut aufpasst, kannst du VORHERSEHEN, wann sie wachsam sind" },
                { "Text_2_1_8", "Schau, jetzt geht\'s los, er wird AKTIV! Die blinkenden HÖRNER sind deine WARNUNG" },
                { "Text_2_1_9", "Aber keine Sorge, für so was gibt\'s ja den JOCK" },
                { "Text_2_1_10", "Probier\'s mit seinem Skill SPUCKEKUGEL, um den LEHRERLIEBLING abzulenken." },
                { "Text_2_1_11", "Siehst du? Der Lehrerliebling ist ABGELENKT, das verschafft uns etwas Zeit" },
                { "Text_1_14_1", "TEAMWORK ist der Schlüssel zum erfolgreichen Schummeln" },
                { "Text_1_14_2", "Der CHEERLEADER ÜBERREDET zuerst die Schüler" },
                { "Text_1_14_3", "Der NERD SCHREIBT die Antworten AB und GIBT sie an den KUNDEN WEITER" },
                { "Text_1_14_4", "Und der JOCK behält den Lehrer im Auge und LENKT ihn AB" },
                { "Text_1_14_6", "Und als letzten Ausweg hab ich auch noch ein Ass im Ärmel" },
                { "Text_1_14_7", "EINMAL pro Prüfung kannst du einen FEUERALARM auslösen, der alle Gegner ablenkt" },
                { "Text_1_14_5", "Jetzt FINDE mit deinem TEAM die letzten Antworten und BRING sie zum KUNDEN!" },
                { "Text_1_15_1", "Starke Leistung! Der KUNDE hat den Test mit unserer Hilfe bestanden und ist SEHR dankbar" },
                { "Text_4_5_2", "Nach jedem Test bekommst du von mir eine NACHBESPRECHUNG" },
                { "Text_4_5_3", "Die NOTE zeigt deine Gesamtleistung. Sie reicht von A+ bis C" },
                { "Text_4_5_4", "Ein F bedeutet, dass der KUNDE den Test NICHT BESTANDEN hat" },
                { "Text_4_5_5", "Wie oft du ERWISCHT wurdest" },
                { "Text_4_5_6", "und die BENÖTIGTE ZEIT beeinflussen deine Note" },
                { "Text_4_5_7", "Für abgeschlossene Prüfungen bekommst du eine BELOHNUNG" },
                { "Text_4_5_8", "Mit ERFAHRUNGSPUNKTEN entwickelt sich dein Team weiter und lernt FORTGESCHRITTENE SCHUMMEL-FÄHIGKEITEN" },
                { "Text_4_5_9", "Mit GELD kannst du weiter in dein Team investieren" },
                { "Text_5_3_1", "Jetzt hast du echt den Dreh raus! Mach weiter so und HILF noch ein paar SCHÜLERN! Ich melde mich." },
                { "Text_1_11_1", "Achtung! Der LEHRER setzt sich in Bewegung" },
                { "Text_1_11_2", "Er wird versuchen, unser SCHUMMELN zu STOPPEN" },
                { "Text_1_11_3", "Aber keine Sorge, der JOCK kümmert sich darum." },
                { "Text_1_11_4", "Setz seinen Skill SPUCKEKUGEL ein, um den Lehrer abzulenken" },
                { "Text_1_11_5", "YEAH! Das verschafft uns wertvolle ZEIT, bis er seine Runde FORTSETZT" },
                { "Text_HighshoolMap_1", "So, jetzt weißt du, was wir vorhaben" },
                { "Text_HighshoolMap_2", "Versuch, noch ein paar SCHÜLERN zu HELFEN" },
                { "Text_HighshoolMap_3", "Wie du siehst, gibt es schon NEUE HILFERUFE" },
                { "Text_HighshoolMap_4", "Weiter so! HILF deinen Mitschülern! Ich melde mich!" },
                { "Text_AdvancedMission_1", "Miss Goodheart FINDET manchmal HERAUS, welche Schüler der DIREKTOR durchfallen lassen will, und sagt es uns" },
                { "Text_AdvancedMission_2", "In diesen Fällen kann es MEHRERE Kunden geben und du KANNST deine Tische NICHT AUSWÄHLEN" },
                { "Text_AdvancedMission_3", "Miss Goodheart ist jetzt zwar auf UNSERER SEITE, muss aber so tun, als hätte sich nichts geändert" },
                { "Text_AdvancedMission_4", "Also lass dich nicht von ihr erwischen!" },
                { "ContinueTutorial", "Weiter" }
            }
        },
        {
            "UI", new Dictionary<string, string>
            {
                { "Loading", "Lädt ..." },
                { "GameTitle", title }
            }
        },
        {
            "UIPopupAchievement", new Dictionary<string, string>
            {
                { "GameProgress", "Fortschritt" },
                { "Missions", "Prüfungen" },
                { "CheatersClub", "Clubraum" },
                { "Resource", "Ressourcen" },
                { "Other", "Sonstiges" },
                { "Overall", "Gesamt" },
                { "Share", "Teilen" },
                { "FacebookShareTitle", title + " - {AchievementName}" },
                { "FacebookShareText", "{FacebookUserName} hat den Erfolg \'{AchievementName}\' freigeschaltet." },
                { "FacebookShareSubTitle", title + " | {Episode}" }
            }
        },
        {
            "UIPopupChapterPreview", new Dictionary<string, string>
            {
                { "NextTime", "Nächstes Mal bei " + title },
                { "Chapter", "Episode" },
                { "ReturnToHighshoolMap", "Zurück zur Highschool" },
                { "BuyNow", "Jetzt kaufen!" },
                { "Adfree", "Werbefrei" },
                { "Go", "Los!" },
                { "Chapter2Preview", "Die Schummler beziehen ihren neuen Clubraum und der Direktor schöpft Verdacht.\n\nVerpass nicht diese neue, spannende Episode!\n\n\nNEUE FEATURES:\n- Neuer CLUBRAUM für dein Team\n- 11 neue PRÜFUNGEN\n- 1 neuer LEHRER\n- 3 neue Bastel-ANGEBOTE\n- Neue ZWISCHENSEQUENZEN" },
                { "Chapter3Preview", "Der Cheater's Club steht kurz vor dem Auffliegen. Die Zukunft von Joseph und seiner Gang hängt am seidenen Faden.\n\nVerpass nicht diese neue, spannende Episode!\n\n\nNEUE FEATURES:\n- 12 neue PRÜFUNGEN\n- 1 neuer LEHRER\n- 1 neues KLASSENZIMMER\n- 4 neue Bastel-ANGEBOTE\n- Neue ZWISCHENSEQUENZEN" },
                { "Chapter4Preview", "Seit der Cheater's Club vom fiesen Plan des Direktors weiß, gibt er alles, um ihn zu vereiteln. Aber der Direktor hat noch ein Ass im Ärmel...\n\nVerpass nicht diese neue, spannende Episode!\n\n\nNEUE FEATURES:\n- 12 neue PRÜFUNGEN\n- 1 neuer LEHRER\n- 1 neues KLASSENZIMMER\n- 4 neue Bastel-ANGEBOTE\n- Neue ZWISCHENSEQUENZEN" },
                { "Chapter5Preview", "Die Abschlussprüfungen rücken näher und dem Cheater's Club bleibt nicht mehr viel Zeit, um den Direktor aufzuhalten.\n\nVerpass nicht diese neue, spannende Episode!\n\n\nNEUE FEATURES:\n- 11 neue PRÜFUNGEN\n- 1 neuer LEHRER\n- 4 neue Bastel-ANGEBOTE\n- Neue ZWISCHENSEQUENZEN" }
            }
        },
        {
            "UIPopupChapterSummary", new Dictionary<string, string>
            {
                { "ChapterGrade", "Notendurchschnitt" },
                { "Continue", "Weiter" },
                { "ExamsPassed", "Prüfungen:" },
                { "XPGained", "Erfahrung:" },
                { "DollarEarned", "Dollar:" },
                { "ResourcesGathered", "Ressourcen:" },
                { "GadgetsCrafted", "Gadgets:" },
                { "AchievementsUnlocked", "Erfolge:" },
                { "ChapterDone", "Episode abgeschlossen" },
                { "FacebookShareTitle", title + " - {EpisodeName}" },
                { "FacebookShareText", "{FacebookUserName} hat gerade Episode {EpisodeNumber} - \'{EpisodeName}\' erfolgreich abgeschlossen: {MissionAmount} Prüfungen bestanden, Notendurchschnitt {OverallGrade}." },
                { "FacebookShareSubTitle", title + " | {Episode}" }
            }
        },
        {
            "UIPopupCheats", new Dictionary<string, string>
            {
                { "Title", "Cheats" },
                { "SubTitle", "El Barto war hier!" },
                { "CheatButtonPlus100Dollar", "+100$" },
                { "CheatButtonPlus1000Dollar", "+1000$" },
                { "CheatButton0Dollar", "0$" },
                { "CheatButtonMinus100Dollar", "-100$" },
                { "CheatButtonMinus1000Dollar", "-1000$" },
                { "ResetCheatersClubLocations", "Clubraum-Positionen zurücksetzen" },
                { "ResetSkills", "Skills zurücksetzen" },
                { "SkillPoints", "Skillpunkte" },
                { "CheatButtonPlus1SkillPoint", "+1 SP" },
                { "CheatButtonMinus1SkillPoint", "-1 SP" },
                { "CheatButtonResetPlayerPrefs", "Spieldaten zurücksetzen" },
                { "CheatButtonResetMissions", "Missionen zurücksetzen" },
                { "CheatButtonPlus1Resource", "+1 Res" },
                { "CheatButtonPlus100Resource", "+100 Res" }
            }
        },
        {
            "UIPopupHelp", new Dictionary<string, string>
            {
                { "TabFirst", "Steuerung" },
                { "TabSecond", "Highschool" },
                { "TabThird", "Prüfungen" },
                { "TabFourth", "Teamwork" },
                { "TabFifth", "Clubraum" },
                { "ControlsMoveCharacterHeadline", "Charakter bewegen" },
                { "ControlsMoveCharacterText", "Tippe auf einen Charakter, halte den Finger gedrückt und zeichne einen Weg zur gewünschten Position. Lass los, damit er loslegt." },
                { "ControlsStopCharacterHeadline", "Charakter stoppen" },
                { "ControlsStopCharacterText", "Tippe auf einen laufenden Charakter, um ihn anzuhalten." },
                { "ControlsUsingSkillsHeadline", "Skills einsetzen" },
                { "ControlsUsingSkillsText", "Tippe auf einen Charakter, um das Skill-Menü zu öffnen, und wähle einen Skill. Wähle dann ein Ziel, um den Skill zu starten." },
                { "HighschoolClubroomEntranceHeadline", "Eingang zum Clubraum" },
                { "HighschoolClubroomEntranceText", "Führt zum geheimen Clubraum" },
                { "HighschoolAchievementHeadline", "Erfolge" },
                { "HighschoolAchievementText", "Öffnet die Erfolgsübersicht" },
                { "HighschoolSettingsHeadline", "Einstellungen" },
                { "HighschoolSettingsText", "Öffnet die Spieleinstellungen" },
                { "HighschoolAvailableExamsHeadline", "Verfügbare Prüfungen" },
                { "HighschoolAvailableExamsText", "Zeigt die aktuellen Prüfungen und ihren Schwierigkeitsgrad" },
                { "HighschoolPlayerProgressHeadline", "Fortschritt" },
                { "HighschoolPlayerProgressText", "Zeigt die aktuelle Episode, den Notendurchschnitt und die abgeschlossenen Prüfungen" },
                { "HighschoolMoneyHeadline", "Geld" },
                { "HighschoolMoneyText", "Zeigt, wie viel Geld du verdient hast" },
                { "HighschoolDollarHeadline", "Shop" },
                { "HighschoolDollarText", "Kauf neue Episoden und Ressourcen im Ingame-Shop" },
                { "ExamsPauseHeadline", "Pause" },
                { "ExamsPauseText", "Tippe hier, um das Spiel zu pausieren" },
                { "ExamsClientHeadline", "Kunde" },
                { "ExamsClientText", "Der Kunde muss die Prüfung bestehen. Er zeigt dir, welche Antworten er braucht" },
                { "ExamsGadgetSlotHeadline", "Gadget-Slot" },
                { "ExamsGadgetSlotText", "Verfügbare Gadgets kannst du im Gadget-Slot ausrüsten. Tippe auf das Symbol, um sie zu aktivieren" },
                { "ExamsJanitorHeadline", "Hausmeister" },
                { "ExamsJanitorText", "Tippe auf die Skill-Symbole, um Josephs Unterstützungs-Skills einzusetzen" },
                { "ExamsTimerHeadline", "Timer" },
                { "ExamsTimerText", "Der Timer zeigt, wie viel Zeit bis zum Ende der Prüfung bleibt" },
                { "ExamsDetectionsHeadline", "Erwischt" },
                { "ExamsDetectionsText", "Rote Punkte auf der Tafel zeigen, wie oft du erwischt wurdest" },
                { "ExamsAnswersHeadline", "Antworten" },
                { "ExamsAnswersText", "Such bei deinen Mitschülern nach den benötigten Antworten" },
                { "ExamsSkillProgressHeadline", "Skill-Fortschritt" },
                { "ExamsSkillProgressText", "Der Skill-Fortschritt zeigt, wie lange ein Skill noch braucht" },
                { "TeamworkPresureStudentsHeadline", "1. Schüler überreden" },
                { "TeamworkPresureStudentsText", "Überrede mit dem Cheerleader Schüler und finde die richtigen Antworten." },
                { "TeamworkCopyHeadline", "2. Antworten abschreiben" },
                { "TeamworkCopyText", "Schreib mit dem Nerd die benötigten Antworten ab." },
                { "TeamworkPassOnAnswersHeadline", "3. Antworten weitergeben" },
                { "TeamworkPassOnAnswersText", "Gib mit dem Nerd die Antworten an den Kunden weiter." },
                { "TeamworkDistractOppositionHeadline", "4. Gegner ablenken" },
                { "TeamworkDistractOppositionText", "Lenk mit dem Jock Lehrer und Lehrerlieblinge ab." },
                { "TeamworkSupportHeadline", "5. Team unterstützen" },
                { "TeamworkSupportText", "Unterstütze dein Team mit Josephs Skills." },
                { "ClubroomResearchConsoleHeadline", "Forschungskonsole" },
                { "ClubroomResearchConsoleText", "An der Forschungskonsole bekommst du neue Skills und Skill-Upgrades" },
                { "ClubroomWorkbenchHeadline", "Werkbank" },
                { "ClubroomWorkbenchText", "An der Werkbank baust du mächtige Gadgets" },
                { "ClubroomPracticeMissionHeadline", "Übungsmission" },
                { "ClubroomPracticeMissionText", "Teste deine Skills im Trainingsbereich" },
                { "ClubroomTrophySlotHeadline", "Trophäenplatz" },
                { "ClubroomTrophySlotText", "Tippe auf einen Trophäenplatz, um Trophäen in deinem Clubraum aufzustellen" },
                { "ClubroomExitHeadline", "Ausgang" },
                { "ClubroomExitText", "Tippe hier, um zur Highschool zurückzukehren" },
                { "ClubroomDiaryHeadline", "Tagebuch" },
                { "ClubroomDiaryText", "Im Tagebuch kannst du Prüfungen wiederholen, Infos über Lehrer abrufen, Zwischensequenzen noch mal ansehen und Gadgets einrichten" },
                { "ClubroomCharacterHeadline", "Charaktere" },
                { "ClubroomCharacterText", "Tippe auf Charaktere, um ihre Details anzuzeigen" }
            }
        },
        {
            "UIPopupJanitorsDiary", new Dictionary<string, string>
            {
                { "ClubLevel", "Club-Level: {level}" },
                { "UpgradeCosts", "Kosten: {costs} $" },
                { "Achievements", "{achievements} Erfolge" },
                { "ResearchConsoleLevel", "Forschungskonsole: Level {level}" },
                { "WorkBenchLevel", "Werkbank: Level {level}" },
                { "MoneyAmount", "Der Club besitzt {money} Dollar" },
                { "NerdName", "Neville" },
                { "JockName", "Brett" },
                { "CheerleaderName", "Ashley" },
                { "JanitorName", "Joseph" },
                { "CheaterInfo", "{name}: Level {level} mit {abilitys} {abilityWord}" },
                { "abilityWordSingle", "Skill" },
                { "abilityWordMulti", "Skills" },
                { "TeacherNameDistracted", "Mr. Sloan" },
                { "TeacherAgeInfoDistracted", "51 Jahre alt" },
                { "TeacherAdditionalInfoDistracted", @"- zerstreut
					- leicht abzulenken" },
                { "TeacherSkillInfoDistracted", @"	Skill 1 - SCHLAFLIED:
						Mr. Sloans Trägheit färbt auf die Schüler ab. Abschreiben dauert länger! 
						
						Skill 2 - HÖRGERÄT:
						Mr. Sloan kann mit seinem Hörgerät seinen Wahrnehmungsbereich vergrößern.
						
						Skill 3 - AUSGLEICH:
						Mr. Sloan kann nach jeder Ablenkung mit etwas Glück seine Sicht und sein Lauftempo steigern. 
				" },
                { "TeacherNameWatchdog", "Mrs. Strickler" },
                { "TeacherAgeInfoWatchdog", "62 Jahre alt" },
                { "TeacherAdditionalInfoWatchdog", @"- sehr streng
					- bevorzugt Lehrerlieblinge" },
                { "TeacherSkillInfoWatchdog", @"	Skill 1 - UNERBITTLICH:
						Erwischt Mrs. Strickler Neville beim Abschreiben, schüchtert das den anderen Schüler ein. Er muss erneut überredet werden.
						
						Skill 2 - LIEBLINGS-BUFF:
						Mrs. Strickler kann die Aufmerksamkeit der Lehrerlieblinge erhöhen.
						
						Skill 3 - GEHIRNWÄSCHE:
						Mrs. Strickler kann Schüler für kurze Zeit in Lehrerlieblinge verwandeln.
				" },
                { "TeacherNameLovebottom", "Ms. Goodheart" },
                { "TeacherAgeInfoLovebottom", "28 Jahre alt" },
                { "TeacherAdditionalInfoLovebottom", @"- bei Schülern sehr beliebt
					- hat ein Herz aus Gold" },
                { "TeacherSkillInfoLovebottom", @"	Skill 1 - LIEBENSWERT:
						Miss Goodheart ist die beliebteste Lehrerin der Highschool. Schüler schummeln bei ihr nur ungern. Zettel weitergeben dauert länger.
						
						Skill 2 - SPEZIALBRILLE:
						Miss Goodheart kann mit ihrer Spezialbrille ihre Sicht erweitern.
						
						Skill 3 - GEDANKENVERLOREN:
						Miss Goodheart bleibt manchmal stehen und ist tief in Gedanken. Währenddessen ist ihre Aufmerksamkeit gleich null.
				" },
                { "TeacherNameHeadmaster", "Mr. Cunningham" },
                { "TeacherAgeInfoHeadmaster", "42 Jahre alt" },
                { "TeacherAdditionalInfoHeadmaster", @"- durch und durch gerissen
					- schreckt vor nichts zurück" },
                { "TeacherSkillInfoHeadmaster", @"	Skill 1 - BEOBACHTER:
						Der Direktor weiß genau, welche Schüler er durchfallen lassen will, und hat sie besonders im Auge.
						
						Skill 2 - FALSCHER FREUND:
						Der Direktor gibt dem Kunden falsche Antworten. Der Kunde verliert Antworten.
						
						Skill 3 - WUT:
						Wurde der Direktor abgelenkt, wird er so richtig wütend. Alle seine Sinne und sein Lauftempo werden verstärkt!
						
						Skill 4 - IMMUNITÄT:
						Der Direktor steigert seine Aufmerksamkeit massiv und lässt sich eine Zeit lang nicht ablenken!
				" },
                { "TeacherNameDrillInstructor", "Mr. Jackson" },
                { "TeacherAgeInfoDrillInstructor", "45 Jahre alt" },
                { "TeacherAdditionalInfoDrillInstructor", @"- Kriegsveteran
					- schüchtert Schüler ein" },
                { "TeacherSkillInfoDrillInstructor", @"	Skill 1 - EINSCHÜCHTERER:
						Mr. Jackson ist ein knallharter Lehrer, die Schüler haben Angst vor ihm. Überreden dauert länger.
						
						Skill 2 - DEMOTIVATIONSREDE:
						Mr. Jackson redet den Schülern aus, Schummlern zu helfen. Sie müssen erneut überredet werden.
						
						Skill 3 - BESTRAFER:
						Erwischt Mr. Jackson Neville, verliert dieser alle bereits gesammelten Antworten. 
				" },
                { "Chapter1Headline", "Der Anfang" },
                { "Chapter1InfoText", "Hausmeister Joseph stellt ein Team aus Schummlern zusammen, um anderen Schülern durch ihre Prüfungen zu helfen und sich an seinem Erzfeind zu rächen: dem Direktor!" },
                { "Chapter2Headline", "Der Cheater's Club" },
                { "Chapter2InfoText", "Das Team bezieht seinen neuen Clubraum und der Direktor schöpft Verdacht." },
                { "Chapter3Headline", "Eine Macht des Guten" },
                { "Chapter3InfoText", "Miss Goodheart kommt dem Cheater's Club auf die Schliche und die Zukunft von Joseph und seiner Gang hängt am seidenen Faden." },
                { "Chapter4Headline", "Jetzt wird's hart" },
                { "Chapter4InfoText", "Seit der Cheater's Club vom fiesen Plan des Direktors weiß, versucht er alles, um ihn aufzuhalten. Doch der Direktor hat eine Überraschung parat..." },
                { "Chapter5Headline", "Die Abschlussprüfungen" },
                { "Chapter5InfoText", "Das Schuljahr neigt sich dem Ende zu und auf den Cheater's Club warten die Abschlussprüfungen." },
                { "MaxClubLevel", "Maximales Level" },
                { "IndexPageHeadLine", "Tagebuch des Cheater's Club" },
                { "Grade", "Note" },
                { "MissionsGradeSummary", "Übersicht" },
                { "NotImprovedText", "Sorry! Du hast dein Ergebnis nicht verbessert. Vielleicht klappt's beim nächsten Mal!" },
                { "MenuChapter1", "Episode 1" },
                { "MenuChapter2", "Episode 2" },
                { "MenuChapter3", "Episode 3" },
                { "MenuChapter4", "Episode 4" },
                { "MenuChapter5", "Episode 5" },
                { "MenuIndex", "Inhalt" },
                { "MenuTeacher", "Lehrer" },
                { "CutsceneMissionItemName", "Zwischensequenzen" }
            }
        },
        {
            "UIPopupMainMenu", new Dictionary<string, string>
            {
                { "Continue", "Weiter" },
                { "NextChapter", "Nächste Episode" },
                { "NewGame", "Neues Spiel" },
                { "Shop", "Shop" }
            }
        },
        {
            "UIPopupMissionBriefing", new Dictionary<string, string>
            {
                { "MissionDetails", string.Empty },
                { "Goal", "Ziel:" },
                { "TimeLimit", "Zeitlimit:" },
                { "Classroom", "Klassenzimmer:" },
                { "Difficulty", "Schwierigkeit:" },
                { "Declined", "Ablehnen" },
                { "Accepted", "Annehmen" },
                { "TeachersPet", @"Lehrer-
				liebling" }
            }
        },
        {
            "UIPopupMissionDebriefing", new Dictionary<string, string>
            {
                { "PostItText1", @"Tausend DANK, Leute! Ihr habt meinen Tag gerettet!
				
				Ihr seid der HAMMER!" },
                { "PostItText2", @"Ihr seid die Besten!!! Keiner legt die Lehrer so rein wie ihr!
				
				Ich hab den Test echt bestanden! Bis dann! :)" },
                { "PostItText3", @"OMG! Das war sooo cool! Wie ihr den Lehrer ausgetrickst habt, hat mir total den Tag versüßt! HAHAHA!
				
				Thx!" },
                { "PostItText4", @"Ihr habt's echt geschafft! Danke für eure Hilfe! Ohne euch wär ich voll aufgeschmissen gewesen!
				
				Man sieht sich, Leute" },
                { "PostItText5", @"Danke, dass ihr mich GERETTET habt!
				
				Das vergess ich euch nie! Ich erzähl allen, wie cool ihr seid!" },
                { "PostItText6", title + @" hat geliefert! GEIL! Ich bin hin und weg!
				
				Tausend DANK!" },
                { "PostItText7", @"STARK! 
				
				Die Lehrer haben gegen euch keine Chance! Jetzt kann ich chillen… bis zum nächsten Test ;-)" },
                { "PostItText8", @"Wenn ihr ab jetzt irgendwas braucht, fragt einfach! Echt! Ich mein's ernst!
				
				DANKE!!!!!!!" },
                { "PostItText9", @"WOW! Euer Teamwork ist der Wahnsinn! Ihr seid wie die drei Musketiere!
				
				Ihr habt mir echt den Hintern gerettet, Leute!" },
                { "PostItText10", @"HA! Mein Pausengeld war eine geniale Investition! Vielen, vielen Dank!" },
                { "PostItText11", @"BOOM! Das war der Hammer! Jetzt kann ich meinen Eltern zur Abwechslung mal eine GUTE Note zeigen! Ihr seid die Besten!" },
                { "PostItText12", @"Ein GROSSES DANKESCHÖN an euch alle. Ihr seid die wahren Helden der Highschool!" },
                { "PostItText13", @"Treffer! Ihr habt den Lehrer voll reingelegt! Super gemacht, und eine gaaaaaaanz dicke Umarmung für euch! ;-)" },
                { "PostItText14", @"Es macht immer wieder Spaß, euch zuzusehen. Keiner schummelt so wie ihr! 
				
				Danke vielmals!" },
                { "PostItText15", @"Wenn du gute Noten brauchst in deinem Highschool-Leben… Wen rufst du an? NOTENBUSTERS! :-)" },
                { "PostItText16", @"Gute Noten fühlen sich sooooo gut an! Ihr habt einen neuen Fan! :)
				
				DANKE!" },
                { "PostItText17", @"Die anderen hatten recht. Ihr seid echt genial! Weiter so!" },
                { "PostItText18", @"Voll cool, Leute! Kann ich euch noch mal anheuern? 
				
				Bitte? ;)" },
                { "PostItText19", @"WOW! Ich hab kein F bekommen! Das ist ganz neu für mich!
				
				Ihr seid SO genial!" },
                { "PostItText20", @"Perfekt! Besser hätte es nicht laufen können! Die Gerüchte über euch sind also doch keine Gerüchte!" },
                { "Grade", "NOTE:" },
                { "Successful", "Mission erfolgreich" },
                { "Failed", "Mission gescheitert" },
                { "Result", "Ergebnis" },
                { "EmployerPassed", "Kunde bestanden:" },
                { "Detected", "Erwischt:" },
                { "NeededTime", "Benötigte Zeit:" },
                { "Reward", "Belohnung" },
                { "Replay", "Wiederholen" },
                { "Continue", "Weiter" },
                { "Exit", "Verlassen" },
                { "Practice", "Übung macht den Meister!" },
                { "FacebookShareTitle", title + " - {MissionName}" },
                { "FacebookShareText", "{FacebookUserName} hat gerade \'{MissionName}\' ({ExamType}) mit der Note {Grade} in nur {NeededTime} Minuten bestanden. Vom Lehrer erwischt: {Detections}x." },
                { "FacebookShareSubTitle", title + " | {Episode}" }
            }
        },
        {
            "UIPopupPause", new Dictionary<string, string>
            {
                { "Settings", "Einstellungen" },
                { "Paused", "Pausiert" },
                { "Continue", "Weiter" },
                { "Restart", "Neustart" },
                { "Exit", "Verlassen" },
                { "SkipTutorial", "Tutorial überspringen" },
                { "GiveUp", "Aufgeben?" },
                { "NoChance", "Niemals!" }
            }
        },
        {
            "UIPopupResearchLaboratory", new Dictionary<string, string>
            {
                { "Title", "Forschungskonsole" },
                { "WelcomeHeadline", "Willkommen, Schummler!" },
                { "WelcomeText", @"-- ERFORSCHE neue Skills und Skill-UPGRADES für dein Team
				
				-- Benötigt SKILLPUNKTE. LEVELE dein Team hoch, um Skillpunkte zu verdienen
				
				-- Mach ein UPGRADE der Forschungskonsole für fortgeschrittene Skill-Upgrades
				
				-- TIPPE auf ein Teammitglied, um sein FORSCHUNGSMENÜ zu öffnen" },
                { "Upgrade", "UPGRADE" },
                { "Level", "Level : " },
                { "NextUpgrade", "Nächstes Upgrade: " },
                { "MaxUpgrade", "Maximales Level erreicht" },
                { "UpgradeHeadline", "Nächstes Upgrade" },
                { "UpgradeText", @"-- Ein Upgrade der Forschungskonsole schaltet neue Upgrades frei.
				
				-- Das nächste Upgrade kostet dich {money}$.
				
				-- Willst du die Forschungskonsole jetzt upgraden?" },
                { "UpgradeTextMoney", @"-- Du hast nicht genug Geld, um die Forschungskonsole upzugraden.
				
				-- Verdien mehr Geld, indem du Schülern hilfst, ihre Tests zu bestehen." },
                { "UpgradeTextClubLevel", @"-- Das Level des Clubraums ist zu niedrig.
				
				-- Mach zuerst an Josephs Schreibtisch ein Upgrade des Clubraums!" },
                { "UpgradeConfirm", "<ANNEHMEN>" },
                { "UpgradeDecline", "<Abbrechen>" },
                { "Level2", "LEVEL 2" },
                { "Level3", "LEVEL 3" },
                { "Level4", "LEVEL 4" },
                { "RequiresSkill", "Benötigt den Skill \"{skill}\"" },
                { "RequiresConsoleUpgrade", "Benötigt Forschungskonsole Level {level}" },
                { "RequiresSkillUpgrade", "Benötigt Skill-Level {level}" },
                { "RequiresSkillPoints", "Du hast nicht genug Skillpunkte" },
                { "CurrentSkillLevel", "Aktuelles Skill-Level: {level}" },
                { "UpgradeSkill", "<UPGRADE>" },
                { "UpgradeSkillPointRequirements", "Kosten: {skillPoints} Skillpunkte" }
            }
        },
        {
            "UIPopupSettings", new Dictionary<string, string>
            {
                { "Settings", "Einstellungen" },
                { "Language", "Sprache" },
                { "Credits", "Credits" },
                { "OtherGames", "Weitere Spiele" },
                { "BackToMainMenu", "Zurück zum Hauptmenü" },
                { "Continue", "Weiter" },
                { "English", "Englisch" },
                { "German", "Deutsch" },
                { "Infos", "Info" }
            }
        },
        {
            "UIPopupShop", new Dictionary<string, string>
            {
                { "Title", "Shop" },
                { "BuyItem", "Jetzt kaufen" },
                { "MoreChapter", "Episoden" },
                { "MoreResources", "Ressourcen" },
                { "ChapterCategoryDescription", "Kauf neue Episoden und verfolge die Abenteuer von Joseph und seiner Schummler-Gang in ihrem Kampf gegen den Direktor." },
                { "ResourcesCategoryDescription", "Kauf zusätzliche Ressourcen, um mächtige Gadgets zu bauen, die über Erfolg oder Scheitern entscheiden können." },
                { "Restore", "Käufe wiederherstellen" },
                { "PackageIncludes", "Paket enthält:" },
                { "ErrorMessageClose", "SCHLIESSEN" },
                { "ProductListFailed", "Keine Verbindung zum Store möglich. Bitte versuch es später noch mal." },
                { "PurchaseFailed", "Der Kauf konnte nicht abgeschlossen werden. Bitte versuch es später noch mal." },
                { "RestoreFailed", "Die Kaufdaten konnten nicht wiederhergestellt werden. Bitte versuch es später noch mal." }
            }
        },
        {
            "UIPopupSkillSet", new Dictionary<string, string>
            {
                { "Team", "TEAM" },
                { "Skills", "Skills" },
                { "SkillSelectionHelp", "Zieh Skills in die Skill-Slots ..." },
                { "ShortSkillLevel", "LVL" }
            }
        },
        {
            "UIPopupTermsOfRightsInfo", new Dictionary<string, string>
            {
                { "Title", "Info" },
                { "TermsLink", "AGB" },
                { "PrivacyLink", "Datenschutzerklärung" },
                { "CloseBottom", "Alles klar!" },
                { "TermsData", LanguageCacheEnglish.languageData["UIPopupTermsOfRightsInfo"]["TermsData"] }
            }
        },
        {
            "UIPopupTrophySpot", new Dictionary<string, string>
            {
                { "Title", "Trophäenplatz" },
                { "Accept", "Übernehmen" },
                { "Clear", "Leeren" }
            }
        },
        {
            "UIPopupTubeMail", new Dictionary<string, string>
            {
                { "Title", "Rohrpost" },
                { "Accept", "Annehmen" },
                { "GoToWorkbench", "Zur Werkbank" },
                { "MissionDemand", "Bedarf:" },
                { "Difficulty", "Schwierigkeit:" }
            }
        },
        {
            "UIPopupTutorialInfo", new Dictionary<string, string>
            {
                { "TitleTutorialInfoNerd", "Der Nerd" },
                { "PictureLabelTutorialInfoNerd", "Jäger der verlorenen Antworten" },
                { "TutorialInfoNerd", @"
				
				Neville ist ein geborener Schummler. Er kann von jedem abschreiben. Leider ist er nicht besonders beliebt, und Schüler, die noch nicht überredet wurden, lassen ihn nicht ran.
				
				
				- Er kann Antworten von anderen Schülern ABSCHREIBEN
				
				- Er kann die Antworten an den KUNDEN WEITERGEBEN
				(Jeder Schüler zwischen ihm und dem Kunden muss überredet sein)
				
				- ABER er ist nicht beliebt. Noch nicht überredete Schüler lassen ihn nicht ABSCHREIBEN" },
                { "TitleTutorialInfoCheerleader", "Der Cheerleader" },
                { "PictureLabelTutorialInfoCheerleader", "Königin des Charmes" },
                { "TutorialInfoCheerleader", @"
				
				Ashley ist eine echte Herzensbrecherin. Kaum einer kann ihr widerstehen!
				
				
				- Sie ist die beliebteste Schülerin der Klasse
				
				- Sie kann andere Schüler ÜBERREDEN, uns zu helfen
				
				- Nur Schüler, die sie ÜBERREDET, GEBEN die Antworten WEITER
				
				- Schüler bleiben NICHT FÜR IMMER ÜBERREDET" },
                { "TitleTutorialInfoTeacher", "Der Lehrer" },
                { "PictureLabelTutorialInfoTeacher", "Vorsicht vor dem Lehrer!" },
                { "TutorialInfoTeacher", @"
				
				Lehrer sind unsere Erzfeinde! Schummler zu erwischen ist ihre größte Freude!
				
				- Sie können schummelnde Schüler ENTDECKEN
				
				- Sie ENTDECKEN Schüler, die im Klassenzimmer herumlaufen
				
				- Sie haben ein SICHTFELD und einen HÖRRADIUS
				
				- Sie PATROUILLIEREN durchs Klassenzimmer
				
				- Sie sind ABLENKBAR. Abgelenkte Lehrer können keine Schummler entdecken" },
                { "TitleTutorialInfoJock", "Der Jock" },
                { "PictureLabelTutorialInfoJock", "Meister der Ablenkung" },
                { "TutorialInfoJock", @"
				
				Brett hat ein Talent für alle möglichen ABLENKUNGEN. Das ist praktisch, wenn ein Lehrer zu neugierig ist. Ablenkungen können uns den Hintern retten!
				
				
				- Er kann Lehrer ABLENKEN
				
				- Er kann Lehrerlieblinge ABLENKEN
				
				- Er kann uns dringend benötigte ZEIT verschaffen
				
				- Setz ihn ein, wenn du in GEFAHR bist, erwischt zu werden" },
                { "TitleTutorialInfoTeachersPet", "Der Lehrerliebling" },
                { "PictureLabelTutorialInfoTeachersPet", "Verräter" },
                { "TutorialInfoTeachersPet", @"
				
				Niemand mag sie, denn sie sind die Handlanger der Lehrer.
				
				
				- Sie VERPETZEN schummelnde Schüler beim Lehrer
				
				- Sie haben ein SICHTFELD und einen HÖRRADIUS
				
				- Sie passen nur VON ZEIT ZU ZEIT auf
				
				- Sie sind ABLENKBAR. Abgelenkte Lehrerlieblinge können keine Schummler entdecken" },
                { "TitleTutorialInfoTeamWork", "Teamwork" },
                { "PictureLabelTutorialInfoTeamWork", "Schummler-Truppe" },
                { "TutorialInfoTeamWork", @"
				
				Teamwork ist der Schlüssel zum erfolgreichen Schummeln! Arbeitet zusammen, um die Tests zu bestehen! Einer für alle, alle für einen!
				
				
				- Der Cheerleader ÜBERREDET zuerst andere Schüler
				
				- Der Nerd SCHREIBT dann die Antworten von ÜBERREDETEN Schülern AB und GIBT sie WEITER
				
				- Der Jock LENKT bei Bedarf Gegner AB
				
				
				
				Lass dich nicht erwischen!" },
                { "TitleTutorialInfoTutorialEnd", "Glückwunsch!" },
                { "PictureLabelTutorialInfoTutorialEnd", "Schummler-Truppe" },
                { "TutorialInfoTutorialEnd", @"
				
				Du hast die Aufnahmeprüfung für angehende Schummler mit Bravour bestanden und enorme Schummel-Fähigkeiten bewiesen! 
				
				
								
				Für deine Mühe bekommst du:
				
				1253 Erfahrung
				131  Dollar
				
				
				
				
				Weiter so!
				
				Joseph" },
                { "TitleFirstTimeClub", "Ressourcen!" },
                { "PictureLabelFirstTimeClub", "Ressourcen" },
                { "FirstTimeClub", @"
				
				Du brauchst Ressourcen, um an der WERKBANK GADGETS zu bauen. Ich hab so viel zusammengekratzt, wie ich konnte, damit ihr gut loslegen könnt. Wenn du mehr Ressourcen brauchst, schau dir unser ROHRPOST-System im Obergeschoss an!


				
				
				Oder hol dir im INGAME-SHOP weitere Ressourcen-Pakete.
				
				
				
				Bis dann!
				Joseph" },
                { "CloseBottom", "Alles klar!" }
            }
        },
        {
            "UIPopupWorkbench", new Dictionary<string, string>
            {
                { "WorkbenchHeadline", "Werkbank" },
                { "Upgrade", @"Upgrade
				{costs}" },
                { "Level", "Level {level}" },
                { "GadgetCategory", "Kategorie: {category}" },
                { "AlreadyCrafted", "Du hast dieses Gadget schon gebaut." },
                { "NeededResources", "Benötigte Ressourcen:" },
                { "CraftGadget", "Gadget bauen" },
                { "ToDiaryLink", "Zum Tagebuch" },
                { "NotEnoughResources", "Nicht genug Ressourcen" },
                { "RequirementLevel", "Benötigt: Werkbank Level {level}" },
                { "PlaceGadgetToDeskText", "Gebaute Gadgets kannst du am Tisch installieren." },
                { "MaxLevel", "Max. Level" }
            }
        },
        };
    }
}
