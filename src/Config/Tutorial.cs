/*
 * Static tutorial configuration with no methods: enums name the tutorial step kinds, actions,
 * steps and UI tags, and static dictionaries map those names or string ids to mission/step pairs,
 * grid cells, highlight offsets and scales, hand-animation paths and analytics event names. The
 * tables are linked only by shared keys: actionNames members key assignementToPassiveAction, and
 * their names reappear as string keys in neutralPupilHighlightPositions and highlightPositions.
 * Ids of the form number_number_number recur across characterUnblocking,
 * assignementToPassiveAction and kontagentEventNames. In handAnimationWaypoints each key is also
 * the first point of its path, every path ends at (5,7), and consecutive points differ by one unit
 * on one axis, giving paths of 5, 7 and 9 points. Every field is public static and not readonly,
 * so any caller can replace or mutate a table, and the change is visible everywhere for the rest
 * of the process.
 */
using UnityEngine;
using System.Collections.Generic;

namespace Config {
	/// <summary>
	/// The class holds only static members, so it never needs an instance; all of its data comes
	/// from static field initializers, which run before any of these fields is first read.
	/// </summary>
	public class Tutorial {

		/// <summary>
		/// Not const or readonly, so this value and the two skip values below can be reassigned at
		/// runtime, and any code that compares against them sees the new value.
		/// </summary>
		public static int finishedTutorial = 999;

		public static int skipMoney     = 131;
		public static int skipXp     = 1253;

		/// <summary>
		/// Default numbering applies: ActionPassive is 0 and each later member is one higher, up to
		/// ActionActiveSecond at 8. Inserting or reordering members changes the integer of every
		/// member after the change, which matters wherever these values are stored or compared as
		/// ints.
		/// </summary>
		public enum types{
			ActionPassive,
			ActionActive, 
			Text,
			Popup,
			Hint,
			Highlight,
			Arrow,
			TutorialAnimation,
			ActionActiveSecond
		}

		/// <summary>
		/// Three members numbered 0 to 2. The names parallel the Action members of types, but the
		/// integers differ: active is 0 here while ActionActive is 1 in types, and activeSecond is
		/// 2 here while ActionActiveSecond is 8. Casting one enum into the other by number
		/// therefore does not keep the meaning.
		/// </summary>
		public enum actionTypes{
			active,
			passive,
			activeSecond
		}

		/// <summary>
		/// None is 0, so a default-initialized actionNames value reads as None. Member names double
		/// as string keys: HighlightNeutralPupil, HighlightTestPoints, NeutralPupilCharmed,
		/// HighlightSkillCopy and others are spelled identically in neutralPupilHighlightPositions
		/// and highlightPositions, so renaming a member here stops its ToString() text from
		/// matching those keys.
		/// </summary>
		public enum actionNames{
			None,
			HighlightPossiblePositions,
			SkillCopySelected,
			TutorialInfoNerd,
			TutorialInfoNerdClosed,
			NerdReachedPosition,
			RadialMenuOpenedNerd,
			RadialMenuOpenedCheerleader,
			RadialMenuOpenedJock,
			ReservoirFull,
			NerdReachedDesk,
			CheerleaderReachedDesk,
			SkillDistributionLinkSelected,
			HighlightNeutralPupil,
			HighlightTestPoints,
			DistributionLinkMemberSelected,
			DistributionLinkStarted,
			DistributionLinkFinished,
			TutorialInfoCheerleader,
			TutorialInfoCheerleaderClosed,
			CheerleaderReachedPosition,
			SkillCharmSelected,
			NeutralPupilSelected,
			NeutralPupilCharmed,
			TutorialInfoTeacher,
			TutorialInfoTeacherClosed,
			TutorialInfoJock,
			TutorialInfoJockClosed,
			SkillBlowtubeSelected,
			TeacherDistracted,
			TutorialMissionCompleted,
			TutorialMissionDebriefingClosed,
			HighlightSkillCopy,
			HighlightSkillCharm,
			HighlightSkillBlowTube,
			HighlightPossiblePositionsCheerleader,
			HighlightTestPointsCheerleader,
			HighlightHomePositionNerd,
			HighlightHomePositionCheerleader,
			HighlightNeutralPupilThird,
			HighlightNeutralPupilSecond,
			HighlightSkillDistributionLink,
			TargetNeedShown,
			TutorialInfoTeachersPet,
			TutorialInfoTeachersPetClosed,
			ActivateTeachersPet,
			TeachersPetDistracted,
			HighlightSkill,
			HideSpeechBubble,
			TutorialInfoTeamWork,
			TutorialInfoTeamWorkClosed,
			TutorialMissionBriefingOpened,
			TutorialMission04Started,
			ActivateFireAlarm,
			FireAlarmUsed,
			TutorialMissionDeBriefingClosed,
			TriggerTeacherSkill,
			HideHighlight,

			/// <summary>
			/// The blank line does not restart numbering: TutorialCharSelectionOpened takes the
			/// value right after HideHighlight, so adding a member anywhere earlier shifts these
			/// values as well.
			/// </summary>
			TutorialCharSelectionOpened,
			TutorialCharPlaced,
			TutorialAllCharsPlaced,
			TutorialCharRearranged,
			TutorialCharCardOpened,
			TutorialSkillChanged,
			HighlightEmptyDeskPlacement,
			TutorialStartButtonClicked,
			TutorialCharCardsEnable,
			TutorialStartButtonEnable,
			TutorialMovingHandNerd,
			TutorialMovingHandCheerleader,
			TutorialGO,
			ActivateJanitorSkill,
			ShowBriefingButton,
			ShowDeBriefingButton,
			NextTutorialStep,
			TutorialInfoTutorialEnd,
			TutorialInfoTutorialEndClosed,
			HighlightEffectTargetNeeds
		}

		/// <summary>
		/// Each of the 31 members has exactly one entry in tutorialStages, listed in the same
		/// order. A new member therefore needs a matching entry there, or an indexer lookup for it
		/// throws KeyNotFoundException.
		/// </summary>
		public enum tutorialSteps {
			TheEmployer,
			/// <summary>
			/// Testpoints and Movement1 both map to mission 1, step 3 in tutorialStages, and no
			/// member maps to mission 1, step 2. Going from a mission/step pair back to a member is
			/// therefore not one-to-one.
			/// </summary>
			Testpoints,
			Movement1,
			SelectingSkills,
			Copying1,
			Movement2,
			DistributionLink1,
			NewTargetNeed1,
			Charming,
			Movement3,
			Copying2,
			DistributionLink2,
			NewTargetNeed2,
			TheTeacher,
			Distracting,
			TeamWork,
			WellDoneTeam,
			TeachersPet,
			FinishMission02,
			Debriefing02,
			TheMissionTimer,
			FinishMission03,
			Debriefing03,
			TheHighschoolMap,
			TheMissionBriefing,
			MissionPreperation,
			TeacherSkills,
			Debriefing04,
			AStandardMission,
			JanitorSkills,
			Debriefing05
		}

		/// <summary>
		/// Some members, such as BriefingTimeLimit, DebriefingGrade and TutorialStartButton, match
		/// highlightPositions keys exactly, while others do not. For example, the EmptyDesk member
		/// differs in case from the "emptyDesk" key, and the default string comparer is
		/// case-sensitive, so those two do not match.
		/// </summary>
		public enum tutorialTags {
			TutorialEmployer,
			TutorialTargetNeed,
			TutorialNeutralPupil,
			SkillCopy,
			TutorialTestPoints,
			TutorialNerd,
			TutorialReservoir,
			TutorialEmptyDeskNerd,
			SkillCharm,
			TutorialTeacher,
			TutorialDetentionPoints,
			TutorialJock,
			SkillBlowtube,
			SkillDistributionLink,
			TutorialTeachersPet,
			TutorialMissionMarker,
			BriefingTimeLimit,
			BriefingDifficulty,
			BriefingOpponents,
			BriefingStartButton,
			TutorialFireAlarm,
			DebriefingGrade,
			DebriefingDetection,
			DebriefingTime,
			DebriefingXP,
			DebriefingMoney,
			DebriefingContinue,
			EmptyDesk,
			NerdIcon,
			TutorialSkillCard,
			TutorialSkillSlot,
			TutorialSkillList,
			TutorialStartButton
		}
		
		/// <summary>
		/// This holds the same string as tutorialMissions[1], but the two are separate literals, so
		/// changing one leaves the other unchanged.
		/// </summary>
		public static string firstTutorialMissionName = "cc_tut01";
		
		/// <summary>
		/// Keyed by a number starting at 1 rather than 0. Key 1 is the only one present, so any
		/// other number has no entry.
		/// </summary>
		public static Dictionary<int,string> tutorialMissions = new Dictionary<int, string>{
			{1,"cc_tut01"}
		};
		
		/// <summary>
		/// The list contains only 1, the same number that keys the single tutorialMissions entry.
		/// </summary>
		public static List<int> highShoolMapMissionNumbers = new List<int>{1};
		
		/// <summary>
		/// Keys are the text of actionNames members, and values are integer grid coordinates stored
		/// as Vector2. Every entry is (6,6) except HighlightNeutralPupilThird at (4,3), so several
		/// actions point at the same cell.
		/// </summary>
		public static Dictionary<string,Vector2> neutralPupilHighlightPositions = new Dictionary<string, Vector2>{
			{"HighlightNeutralPupil",new Vector2(6,6)},
			{"HighlightNeutralPupilSecond",new Vector2(6,6)},
			{"HighlightNeutralPupilThird",new Vector2(4,3)},
			{"HighlightTestPoints",new Vector2(6,6)},
			{"HighlightTestPointsCheerleader",new Vector2(6,6)},
			{"HighlightPossiblePositions",new Vector2(6,6)},
			{"HighlightPossiblePositionsCheerleader",new Vector2(6,6)},
			{"NeutralPupilCharmed",new Vector2(6,6)}
		};
		
		/// <summary>
		/// Each inner dictionary carries exactly two keys, "mission" and "step", which are read by
		/// string, so a misspelled key such as "Step" would not be found. Mission numbers run from
		/// 1 to 5, steps restart at 1 for each mission, and within a mission they rise with enum
		/// order. For example, TeachersPet is mission 2 step 1, FinishMission02 is step 2 and
		/// Debriefing02 is step 3.
		/// </summary>
		public static Dictionary<tutorialSteps,Dictionary<string, int>> tutorialStages = new Dictionary<tutorialSteps, Dictionary<string, int>>{
			{tutorialSteps.TheEmployer,new Dictionary<string, int>{{"mission",1},{"step",1}}},
			{tutorialSteps.Testpoints,new Dictionary<string, int>{{"mission",1},{"step",3}}},
			{tutorialSteps.Movement1,new Dictionary<string, int>{{"mission",1},{"step",3}}},
			{tutorialSteps.SelectingSkills,new Dictionary<string, int>{{"mission",1},{"step",4}}},
			{tutorialSteps.Copying1,new Dictionary<string, int>{{"mission",1},{"step",5}}},
			{tutorialSteps.Movement2,new Dictionary<string, int>{{"mission",1},{"step",6}}},
			{tutorialSteps.DistributionLink1,new Dictionary<string, int>{{"mission",1},{"step",7}}},
			{tutorialSteps.NewTargetNeed1,new Dictionary<string, int>{{"mission",1},{"step",8}}},
			{tutorialSteps.Charming,new Dictionary<string, int>{{"mission",1},{"step",9}}},
			{tutorialSteps.Movement3,new Dictionary<string, int>{{"mission",1},{"step",10}}},
			{tutorialSteps.Copying2,new Dictionary<string, int>{{"mission",1},{"step",11}}},
			{tutorialSteps.DistributionLink2,new Dictionary<string, int>{{"mission",1},{"step",12}}},
			{tutorialSteps.NewTargetNeed2,new Dictionary<string, int>{{"mission",1},{"step",13}}},
			{tutorialSteps.TheTeacher,new Dictionary<string, int>{{"mission",1},{"step",14}}},
			{tutorialSteps.Distracting,new Dictionary<string, int>{{"mission",1},{"step",15}}},
			{tutorialSteps.TeamWork,new Dictionary<string, int>{{"mission",1},{"step",16}}},
			{tutorialSteps.WellDoneTeam,new Dictionary<string, int>{{"mission",1},{"step",17}}},
			{tutorialSteps.TeachersPet,new Dictionary<string, int>{{"mission",2},{"step",1}}},
			{tutorialSteps.FinishMission02,new Dictionary<string, int>{{"mission",2},{"step",2}}},
			{tutorialSteps.Debriefing02,new Dictionary<string, int>{{"mission",2},{"step",3}}},
			{tutorialSteps.TheMissionTimer,new Dictionary<string, int>{{"mission",3},{"step",1}}},
			{tutorialSteps.FinishMission03,new Dictionary<string, int>{{"mission",3},{"step",2}}},
			{tutorialSteps.Debriefing03,new Dictionary<string, int>{{"mission",3},{"step",3}}},
			{tutorialSteps.TheHighschoolMap,new Dictionary<string, int>{{"mission",4},{"step",1}}},
			{tutorialSteps.TheMissionBriefing,new Dictionary<string, int>{{"mission",4},{"step",2}}},
			{tutorialSteps.MissionPreperation,new Dictionary<string, int>{{"mission",4},{"step",3}}},
			{tutorialSteps.TeacherSkills,new Dictionary<string, int>{{"mission",4},{"step",4}}},
			{tutorialSteps.Debriefing04,new Dictionary<string, int>{{"mission",4},{"step",5}}},
			{tutorialSteps.AStandardMission,new Dictionary<string, int>{{"mission",5},{"step",1}}},
			{tutorialSteps.JanitorSkills,new Dictionary<string, int>{{"mission",5},{"step",2}}},
			{tutorialSteps.Debriefing05,new Dictionary<string, int>{{"mission",5},{"step",3}}}
		};
		
		/// <summary>
		/// Maps case-sensitive character names to ids in number_number_number form. Every id here
		/// starts with 1, while the ids in characterUnblockingLastMission all start with 5.
		/// </summary>
		public static Dictionary<string,string> characterUnblocking = new Dictionary<string, string>{
			{"Nerd","1_6_2"},
			{"Cheerleader","1_5_5"},
			{"Jock","1_8_4"},
			{"Janitor","1_9_5"}
		};
		
		/// <summary>
		/// Uses the same four character keys as characterUnblocking. Nerd, Cheerleader and Jock
		/// share the id "5_2_6", and Janitor has "5_2_5".
		/// </summary>
		public static Dictionary<string,string> characterUnblockingLastMission = new Dictionary<string, string>{
			{"Nerd","5_2_6"},
			{"Cheerleader","5_2_6"},
			{"Jock","5_2_6"},
			{"Janitor","5_2_5"}
		};
		
		/// <summary>
		/// One action can map to several ids; for example, DistributionLinkFinished maps to four
		/// ids whose first parts are 1, 2 and 3, and no id appears under two actions. Actions with
		/// no entry, including None, make the indexer throw KeyNotFoundException, while TryGetValue
		/// returns false for them. Several ids here, such as "1_14_1", "2_2_2" and "2_1_11", have
		/// no entry in kontagentEventNames.
		/// </summary>
		public static Dictionary<actionNames,List<string>> assignementToPassiveAction = new Dictionary<actionNames, List<string>>{
			{actionNames.NerdReachedPosition,new List<string>{"1_3_1"}},
			{actionNames.SkillCopySelected,new List<string>{"1_4_1"}},
			{actionNames.ReservoirFull,new List<string>{"1_5_1","1_10_2"}},
			{actionNames.NerdReachedDesk,new List<string>{"1_6_1"}},
			{actionNames.DistributionLinkFinished,new List<string>{"1_7_2","1_10_3","2_2_2","3_2_2"}},
			{actionNames.CheerleaderReachedPosition,new List<string>{"1_9_3"}},
			{actionNames.NeutralPupilCharmed,new List<string>{"1_9_6"}},
			{actionNames.CheerleaderReachedDesk,new List<string>{"1_10_1"}},
			{actionNames.TeacherDistracted,new List<string>{"1_8_6"}},
			{actionNames.TutorialMissionCompleted,new List<string>{"1_14_1"}},
			{actionNames.TeachersPetDistracted,new List<string>{"2_1_11"}}
		};
	
		// special action types for the hand animation positions, mapping from position to waypoints
		// (position as an identifier for cheerleader, nerd, jock)
		public static Dictionary<Vector2,List<Vector2>> handAnimationWaypoints = new Dictionary<Vector2, List<Vector2>>{
			{new Vector2(8, 6),new List<Vector2>{new Vector2(8, 6),new Vector2(8, 7),new Vector2(7, 7),new Vector2(6, 7),new Vector2(5, 7)}},
			{new Vector2(8, 4),new List<Vector2>{new Vector2(8, 4),new Vector2(8, 5),new Vector2(7, 5),new Vector2(7, 6),new Vector2(7, 7),new Vector2(6, 7),new Vector2(5, 7)}},
			{new Vector2(8, 2),new List<Vector2>{new Vector2(8, 2),new Vector2(8, 3),new Vector2(7, 3),new Vector2(7, 4),new Vector2(7, 5),new Vector2(7, 6),new Vector2(7, 7),new Vector2(6, 7),new Vector2(5, 7)}}
		};


		/// <summary>
		/// Offsets are keyed by highlight name, and every z is 0, so only x and y shift the
		/// highlight. The same 41 keys appear in highlightScale in the same order, so a new
		/// highlight needs an entry in both tables for both lookups to succeed. "emptyDesk" is the
		/// only key that starts in lowercase, and lookups must match it exactly.
		/// </summary>
		public static Dictionary<string,Vector3> highlightPositions = new Dictionary<string, Vector3>{
			{"TutorialEmployer",new Vector3(0,50,0)}, // works only for the client not for the mission hints
			{"TutorialTargetNeed",new Vector3(0,0,0)},
			{"TutorialNerdHighlight",new Vector3(0,50,0)},
			{"TutorialNerdMarker",new Vector3(-45,140,0)},
			{"TutorialReservoir",new Vector3(0,180,0)},
			{"TutorialCheerleaderHighlight",new Vector3(0,45,0)},
			{"TutorialCheerleaderMarker",new Vector3(-45,140,0)},
			{"TutorialJockHighlight",new Vector3(0,50,0)},
			{"TutorialTeacher",new Vector3(0,70,0)},
			{"TutorialDetentionPoints",new Vector3(0,-130,0)},
			{"TutorialTeachersPet",new Vector3(0,50,0)},
			{"HighlightNeutralPupil",new Vector3(0,70,0)},
			{"HighlightNeutralPupilSecond",new Vector3(0,150,0)},
			{"HighlightNeutralPupilThird",new Vector3(0,50,0)},
			{"HighlightSkillCopy",new Vector3(-35,12,0)},
			{"HighlightSkillDistributionLink",new Vector3(-35,12,0)},
			{"HighlightSkillCharm",new Vector3(-35,12,0)},
			{"HighlightSkillBlowTube",new Vector3(-35,12,0)},
			{"TutorialTimer",new Vector3(0,-10,0)},
			{"TutorialMissionMarker",new Vector3(-50,35,0)},
			{"BriefingTimeLimit",new Vector3(-85,0,0)},
			{"BriefingDifficulty",new Vector3(0,-15,0)},
			{"BriefingOpponents",new Vector3(0,0,0)},
			{"BriefingStartButton",new Vector3(0,20,0)},
			{"TutorialFireAlarm",new Vector3(0,0,0)},
			{"DebriefingGrade",new Vector3(100,-30,0)},
			{"DebriefingDetection",new Vector3(30,0,0)},
			{"DebriefingTime",new Vector3(35,0,0)},
			{"DebriefingXP",new Vector3(-30,0,0)},
			{"DebriefingMoney",new Vector3(-30,0,0)},
			{"DebriefingContinue",new Vector3(-100,30,0)},
			{"HighlightTestPoints",new Vector3(0,175,0)},
			{"HighlightHomePositions",new Vector3(0,40,0)},
			{"SkillTargetHighlight",new Vector3(-45,120,0)},
			{"TutorialJockMarker",new Vector3(-40,140,0)},
			{"NerdIcon",new Vector3(-40,35,0)},
			{"TutorialSkillCard",new Vector3(50,146,0)},
			{"TutorialSkillSlot",new Vector3(-10,-40,0)},
			{"TutorialSkillList",new Vector3(0,-40,0)},
			{"TutorialStartButton",new Vector3(-40,10,0)},
			{"emptyDesk",new Vector3(-40,0,0)}
		};
		
		/// <summary>
		/// Every scale is uniform, with x, y and z equal. Values range from 0.4 for
		/// BriefingTimeLimit and DebriefingDetection up to 1.5 for TutorialSkillList, and an entry
		/// of 1 is the identity scale.
		/// </summary>
		public static Dictionary<string,Vector3> highlightScale = new Dictionary<string, Vector3>{
			{"TutorialEmployer",new Vector3(0.8f,0.8f,0.8f)}, // works only for the client not for the mission hints
			{"TutorialTargetNeed",new Vector3(0.8f,0.8f,0.8f)},
			{"TutorialNerdHighlight",new Vector3(0.8f,0.8f,0.8f)},
			{"TutorialNerdMarker",new Vector3(0.8f,0.8f,0.8f)},
			{"TutorialReservoir",new Vector3(0.6f,0.6f,0.6f)},
			{"TutorialCheerleaderHighlight",new Vector3(0.8f,0.8f,0.8f)},
			{"TutorialCheerleaderMarker",new Vector3(0.8f,0.8f,0.8f)},
			{"TutorialJockHighlight",new Vector3(0.9f,0.9f,0.9f)},
			{"TutorialTeacher",new Vector3(1,1,1)},
			{"TutorialDetentionPoints",new Vector3(1,1,1)},
			{"TutorialTeachersPet",new Vector3(0.8f,0.8f,0.8f)},
			{"HighlightNeutralPupil",new Vector3(0.9f,0.9f,0.9f)},
			{"HighlightNeutralPupilSecond",new Vector3(1,1,1)},
			{"HighlightNeutralPupilThird",new Vector3(0.8f,0.8f,0.8f)},
			{"HighlightSkillCopy",new Vector3(0.8f,0.8f,0.8f)},
			{"HighlightSkillDistributionLink",new Vector3(0.8f,0.8f,0.8f)},
			{"HighlightSkillCharm",new Vector3(0.8f,0.8f,0.8f)},
			{"HighlightSkillBlowTube",new Vector3(0.8f,0.8f,0.8f)},
			{"TutorialTimer",new Vector3(0.6f,0.6f,0.6f)},
			{"TutorialMissionMarker",new Vector3(1,1,1)},
			{"BriefingTimeLimit",new Vector3(0.4f,0.4f,0.4f)},
			{"BriefingDifficulty",new Vector3(0.65f,0.65f,0.65f)},
			{"BriefingOpponents",new Vector3(0.9f,0.9f,0.9f)},
			{"BriefingStartButton",new Vector3(1,1,1)},
			{"TutorialFireAlarm",new Vector3(0.6f,0.6f,0.6f)},
			{"DebriefingGrade",new Vector3(1,1,1)},
			{"DebriefingDetection",new Vector3(0.4f,0.4f,0.4f)},
			{"DebriefingTime",new Vector3(0.5f,0.5f,0.5f)},
			{"DebriefingXP",new Vector3(0.5f,0.5f,0.5f)},
			{"DebriefingMoney",new Vector3(0.5f,0.5f,0.5f)},
			{"DebriefingContinue",new Vector3(1,1,1)},
			{"HighlightTestPoints",new Vector3(0.5f,0.5f,0.5f)},
			{"HighlightHomePositions",new Vector3(0.8f,0.8f,0.8f)},
			{"SkillTargetHighlight",new Vector3(0.8f,0.8f,0.8f)},
			{"TutorialJockMarker",new Vector3(0.8f,0.8f,0.8f)},
			{"NerdIcon",new Vector3(0.8f,0.8f,0.8f)},
			{"TutorialSkillCard",new Vector3(0.8f,0.8f,0.8f)},
			{"TutorialSkillSlot",new Vector3(1.3f,1.3f,1.3f)},
			{"TutorialSkillList",new Vector3(1.5f,1.5f,1.5f)},
			{"TutorialStartButton",new Vector3(0.8f,0.8f,0.8f)},
			{"emptyDesk",new Vector3(0.8f,0.8f,0.8f)}
		};

		// vendor specific event names for the tutorial events
		public static Dictionary <string,string> kontagentEventNames = new Dictionary<string, string> {
			{"1_1_1","Text"},
			{"1_1_2","Text"},
			{"1_1_3","Text"},
			{"1_1_4","BriefingOpened"},
			{"1_2_1","Text"},
			{"1_2_2","Text"},
			{"1_2_3","HighlightTimeLimit"},
			{"1_2_4","HighlightDifficulty"},
			{"1_2_5","HighlightOpponents"},
			{"1_2_6","MissionAccepted"},
			{"1_3_1","HighlightClient"},
			{"1_3_2","HighlightEmptyDesk"},
			{"1_3_3","AllCharsPlaced"},
			{"1_3_4","StartButtonTapped"},
			{"1_4_1","HighlightTeacher"},
			{"1_4_2","HighlightClient"},
			{"1_4_3","Text"},
			{"1_4_4","TargetNeedShown"},
			{"1_4_5","HighlightTargetNeed"},
			{"1_4_6","Text"},
			{"1_4_7","Text"},
			{"1_5_1","Text"},
			{"1_5_2","HighlightCheerleader"},
			{"1_5_3","Text"},
			{"1_5_4","InfoPopupCheerClosed"},
			{"1_5_5","CheerReachedPosition"},
			{"1_5_6","Text"},
			{"1_5_7","RadialMenuCheerOpened"},
			{"1_5_8","SkillCharmSelected"},
			{"1_5_9","StudentCharmed"},
			{"1_5_10","Text"},
			{"1_5_11","HighlightTestpoints"},
			{"1_5_12","CheerReachedDesk"},
			{"1_6_1","HighlightNerd"},
			{"1_6_2","InfoPopupNerdClosed"},
			{"1_6_3","NerdReachedPosition"},
			{"1_6_4","RadialMenuNerdOpened"},
			{"1_6_5","SkillCopySelected"},
			{"1_6_6","ReservoirFull"},
			{"1_6_7","HighlightReservoir"},
			{"1_6_8","NerdReachedDesk"},
			{"1_7_1","RadialMenuNerdOpened"},
			{"1_7_2","SkillDLinkSelected"},
			{"1_7_3","DLinkMemberSelected"},
			{"1_7_4","DLinkStarted"},
			{"1_7_5","DLinkFinished"},
			{"1_7_6","Text"},
			{"1_7_7","HighlightTargetNeed"},
			{"1_8_1","HighlightTeacher"},
			{"1_8_2","Text"},
			{"1_8_3","InfoPopupJockClosed"},
			{"1_8_4","RadialMenuJockOpened"},
			{"1_8_5","SkillBlowtubeSelected"},
			{"1_8_6","TeacherDistracted"},
			{"1_8_7","Text"},
			{"1_9_1","Text"},
			{"1_9_2","HighlightCheerleader"},
			{"1_9_3","HighlightNerd"},
			{"1_9_4","HighlightJock"},
			{"1_9_5","JanitorSkillActivated"},
			{"1_9_6","Text"},
			{"1_9_7","TutorialMissionCompleted"},
			{"1_10_1","Text"},
			{"1_10_2","Text"},
			{"1_10_3","HighlightGrade"},
			{"1_10_4","Text"},
			{"1_10_5","HightlightDetections"},
			{"1_10_6","HighlightTime"},
			{"1_10_7","Text"},
			{"1_10_8","HighlightXP"},
			{"1_10_9","HighlightMoney"},
			{"1_10_10","TutorialCompleted"},
			{"1_10_11","TutorialEndPopup"},
			{"2_1_1","Text"},
			{"2_1_2","Text"},
			{"2_1_3","Text"},
			{"2_1_4","HighlightTeachersPet"},
			{"2_1_5","InfoPopupPetClosed"},
			{"2_1_6","Text"},
			{"2_1_7","PetActivated"},
			{"2_1_8","Text"},
			{"2_1_9","Text"},
			{"2_1_10","Go"},
			{"3_1_1","Text"},
			{"3_1_2","CharCardOpened"},
			{"3_1_3","HighlightSkillSlot"},
			{"3_1_4","HighlightSkillList"},
			{"3_1_5","Text"},
			{"3_1_6","HighlightStartMissionButton"},
			{"4_1_1","Text"},
			{"4_1_2","Text"},
			{"4_1_3","Text"},
			{"4_1_4","Text"},
			{"5_1_1","Text"},
			{"5_1_2","Text"},
			{"5_1_3","Text"},
			{"5_1_4","Text"},
			{"5_1_5","Text"}
		};
	}
}
