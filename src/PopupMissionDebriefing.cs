/*
 * Builds and runs the popup shown when a mission ends. Initialize takes the end status, reads the
 * mission, the remaining timer and the detention points, and works out a grade. It fills the
 * labels, and on a passed non-practice mission it records progress, achievements, experience,
 * money and tube-mail resources in storage before it activates the popup. The grade comes from the
 * status that Initialize saves plus the live detention points and timer, so GetGrade, the share
 * callback, Restart and Continue all rely on Initialize having run first. Restart and Continue are
 * button handlers that reset the popup manager and load a scene chosen by tutorial step, grade and
 * mission type.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using Random = UnityEngine.Random;

public class PopupMissionDebriefing : CCMonoBehaviour, IPopupController
{
	public UILabel missionName;
	public UILabel stampSuccessful;
	public UILabel stampFailed;
	/// <summary>
	/// One sprite per mission goal, filled in goal order; the list must have at least as many
	/// entries as GetMissionGoals returns, or the indexer in the goal loop throws.
	/// </summary>
	public List<UISprite> employerPassed;
	public UILabel detected;
	public UILabel neededTime;
	public UILabel experience;
	public UILabel money;
	
	/// <summary>
	/// Three fixed reward slots, filled by HandleTubeMail in dictionary order; a fourth reward
	/// entry raises an exception there.
	/// </summary>
	public UISprite resourceIcon1;
	public UILabel resource1;
	public UISprite resourceIcon2;
	public UILabel resource2;
	public UISprite resourceIcon3;
	public UILabel resource3;
	
	/// <summary>
	/// Shown only when a passed mission sets a new record: a first completion or a higher grade
	/// than the stored one.
	/// </summary>
	public GameObject postItContainer;
	public UILabel postItText;
	public UILabel postItEmployer;
	
	public GameObject restart;
	public UILabel continueText;
	/// <summary>
	/// Level-up badges, one per character, activated when that character's AddExperience call
	/// reports a new level.
	/// </summary>
	public GameObject janitor;
	public GameObject jock;
	public GameObject cheerleader;
	public GameObject nerd;
	public GameObject facebook;
	
	public GameObject bottomContainer;
	public GameObject bottomContainerPractice;
	
	public GameObject neededTimeLabel;
	public GameObject detectedLabel;
	
	/// <summary>
	/// Practice missions show one of these badges in place of the bottom container.
	/// </summary>
	public GameObject practiceSuccess;
	public GameObject practiceFail;

	/// <summary>
	/// Saved by Initialize and read by GetGrade, so GetGrade called before Initialize sees the
	/// enum's default value.
	/// </summary>
	private ClassroomManager.status status;
	/// <summary>
	/// Mission being debriefed; the share callback, Restart and Continue read it after Initialize
	/// has set it.
	/// </summary>
	private MissionStorage mission;
	/// <summary>
	/// Set only at tutorial step "1_10_1" after a pass and null otherwise, which is why Restart and
	/// Continue check it before hiding it.
	/// </summary>
	private GameObject janitorContainer;
	
	/// <summary>
	/// Looked up once and cached, because the same popup object is reused for later missions.
	/// </summary>
	private Animator animator;
	/// <summary>
	/// Chosen in Initialize and consumed by SetStampAnimationTrigger after a short delay.
	/// </summary>
	private string stampAnimationTrigger;
	
	/// <summary>
	/// Must run once each time a mission ends. Besides filling the UI, it writes progress,
	/// achievements, rewards and the mission record, so calling it twice for one mission would
	/// grant counters twice.
	/// </summary>
	public void Initialize(ClassroomManager.status status)
	{
		// Reduces to: not in the tutorial, or past tutorial mission 1. So only the first tutorial
		// mission gets no interstitial.
		if (!Singleton<TutorialManager>.Instance.IsInTutorial() || (Singleton<TutorialManager>.Instance.IsInTutorial() && TutorialStorage.Instance.GetMissionNumber() > 1))
		{
			Singleton<AATKitManager>.Instance.EnableInterstitial(Config.App.AATKitPlacement.MissionDebriefing);
		}
		
		if(animator == null)
		{
			animator = GetComponent<Animator>();
		}
			
		// The generic close is blocked, so the player leaves through Restart or Continue. The game
		// is paused and the touch state is switched; Close later resets that touch state.
		Singleton<PopupManager>.Instance.SetIsCloseable(false);
		Singleton<GameManager>.Instance.EnablePause();
		Singleton<TouchStateManager>.Instance.SetState(TouchStateManager.states.MissionDebrefing);
		// In the tutorial the continue label stays hidden until ShowButtons is called.
		if (!Singleton<TutorialManager>.Instance.IsInTutorial()) ShowButtons();
		
		mission = Singleton<GameManager>.Instance.GetMissionStorage();
		this.status = status;
		
		// timer holds the remaining seconds. The needed time is the limit minus this value, and
		// the last-ten-seconds achievement tests timer <= 10.
		float timer = Singleton<ClassroomManager>.Instance.timerScript.timer;
		// Must follow the status assignment above, because GetGrade reads that field.
		Config.Mission.grades grade = GetGrade();
		int detentionPoints = Singleton<DetentionPointsManager>.Instance.GetDetentionPoints();
		string stampText = Singleton<LanguageManager>.Instance.GetText("UIPopupMissionDebriefing:Grade") + Singleton<LanguageManager>.Instance.GetText("Misc:Grade" + grade);
		string missionNameStr = Singleton<LanguageManager>.Instance.GetText("Missions:" + mission.GetUuid() + "Name");
		missionName.text = missionNameStr;
		bottomContainer.SetActive(true);
		// Example: with a limit of 180 and a timer of 42.6, RoundToInt gives 43, so 137 seconds
		// are shown as the needed time.
		neededTime.text = Format.IntToMinutes(mission.GetTimeLimit() - Mathf.RoundToInt(timer));
		// Three is the cap; the failure branch treats 3 or more points as a detention failure.
		detected.text = detentionPoints + "/" + 3;
		
		if(status == ClassroomManager.status.GameOverSuccess)
		{
			stampSuccessful.text = stampText;
			stampAnimationTrigger = "StampSuccessful";
		}
		else
		{
			stampFailed.text = stampText;
			stampAnimationTrigger = "StampFailed";
		}
		
		// The trigger is set 0.05 s later through a call by method name, so renaming
		// SetStampAnimationTrigger breaks this string-based call.
		SafeInvoke("SetStampAnimationTrigger", 0.05f);

		facebook.SetActive(true);
		
		// Pass and fail counts are stored in the mission record on a new best result; the index
		// walks employerPassed in goal order.
		int employerPassedCount = 0;
		int notPassedEmployerCount = 0;
		int employerPassedIndex = 0;
		foreach(KeyValuePair<int, bool> e in Singleton<ClassroomManager>.Instance.GetMissionGoals())
		{
			if(e.Value == false)
			{
				employerPassed[employerPassedIndex].spriteName = "PopupMissionDebriefingEmployerFailed";
				notPassedEmployerCount++;
			}
			else
			{ 
				employerPassed[employerPassedIndex].spriteName = "PopupMissionDebriefingEmployerPassed";
				employerPassedCount++;
			}
			employerPassed[employerPassedIndex].gameObject.SetActive(true);
			employerPassedIndex++;
		}
		
		// Remove mission gadgets when mission is finished
		if(Singleton<TutorialManager>.Instance.IsInTutorial() == false && 
			mission.GetMissionType() != Config.Mission.types.Practice && 
			mission.GetMissionType() != Config.Mission.types.IngameCutscene &&
			mission.IsDone() == false)
		{
			// Runs on pass and fail alike, but only for a real, not yet done mission outside the
			// tutorial. Each installed gadget of Mission type loses one unit and is saved at once.
			foreach(GadgetStorage gadget in Singleton<GadgetManager>.Instance.GetInstalledGadgets())
			{
				if(gadget.GetGadgetType() == Config.Gadget.types.Mission)
				{
					gadget.RemoveAmount(1, true);
					gadget.SaveStorage();
				}
			}
		}

		// Passed, non-practice branch. Success counters, chapter exams and achievements are
		// updated on every pass, while XP, money and resources are further gated by
		// !mission.IsDone().
		if(grade != Config.Mission.grades.F && mission.GetMissionType() != Config.Mission.types.Practice)
		{
			if(mission.GetMissionType() != Config.Mission.types.Resource && !Singleton<TutorialManager>.Instance.IsInTutorial())
			{
				// Resource and tutorial missions are not added as success missions, but
				// AddChapterExamsPassed below still counts them.
				Singleton<ProgressManager>.Instance.AddSuccessMission(GetGrade(), Singleton<ClassroomRendererManager>.Instance.MapName);
			}
			ProgressStorage.Instance.AddChapterExamsPassed();
			ProgressStorage.Instance.SaveStorage();
			
			MasterAudio.FireCustomEvent("VO_JanitorSuccess");
			
			if(mission.GetMissionType() == Config.Mission.types.Resource)
			{
				// Resource missions report under resource_mission and other non-tutorial missions
				// under story_mission; tutorial missions report nothing.
				Singleton<KontagentManager>.Instance.FireEvent(mission.GetUuid().ToString(), "progression", "resource_mission", "completed", string.Empty, string.Empty);
			}
			else if(mission.GetMissionType() != Config.Mission.types.Tutorial)
			{
				Singleton<KontagentManager>.Instance.FireEvent(mission.GetUuid().ToString(), "progression", "story_mission", "completed", string.Empty, string.Empty);
			}
			
			// Achievements
			restart.SetActive(false);
			// Each counter grows by one on every pass; the thresholds live in the achievement
			// config.
			Singleton<AchievementManager>.Instance.AddAchievementValue(Config.Achievements.uuids.MissionsCompleted5Missions, 1);
			Singleton<AchievementManager>.Instance.AddAchievementValue(Config.Achievements.uuids.MissionsCompleted10Missions, 1);
			Singleton<AchievementManager>.Instance.AddAchievementValue(Config.Achievements.uuids.MissionsCompleted20Missions, 1);
			
			Dictionary<Config.MapEditor.teacherTypes, Config.TeacherSkills.uuids> teachers = mission.GetTeachers();
			foreach (KeyValuePair<Config.MapEditor.teacherTypes, Config.TeacherSkills.uuids> pair in teachers) {
				// Every teacher type in the mission is stored as met, keyed by its enum name.
				ProgressStorage.Instance.AddMeetedTeacher(pair.Key.ToString());
			}

			// Only these five rooms have a room achievement; other rooms add nothing.
			if (mission.GetRoom() == Config.Room.uuids.BiologyRoom)
			{
				Singleton<AchievementManager>.Instance.AddAchievementValue(Config.Achievements.uuids.MissionsCompleted5MissionsInBiologyRoom, 1);
			}
			else if (mission.GetRoom() == Config.Room.uuids.MathsRoom)
			{
				Singleton<AchievementManager>.Instance.AddAchievementValue(Config.Achievements.uuids.MissionsCompleted5MissionsInMathsRoom, 1);
			}
			else if (mission.GetRoom() == Config.Room.uuids.HistoryRoom)
			{
				Singleton<AchievementManager>.Instance.AddAchievementValue(Config.Achievements.uuids.MissionsCompleted5MissionsInHistoryRoom, 1);
			}
			else if (mission.GetRoom() == Config.Room.uuids.PhysicsRoom)
			{
				Singleton<AchievementManager>.Instance.AddAchievementValue(Config.Achievements.uuids.MissionsCompleted5MissionsInPhysicsRoom, 1);
			}
			else if (mission.GetRoom() == Config.Room.uuids.MusicRoom)
			{
				Singleton<AchievementManager>.Instance.AddAchievementValue(Config.Achievements.uuids.MissionsCompleted5MissionsInMusicRoom, 1);
			}
			
			if (mission.GetTeachers().ContainsKey(Config.MapEditor.teacherTypes.Distracted))
			{
				Singleton<AchievementManager>.Instance.AddAchievementValue(Config.Achievements.uuids.MissionsCompleted5MissionsAgainstTeacherMrDistracted, 1);
			}
			if (mission.GetTeachers().ContainsKey(Config.MapEditor.teacherTypes.Watchdog))
			{
				Singleton<AchievementManager>.Instance.AddAchievementValue(Config.Achievements.uuids.MissionsCompleted5MissionsAgainstTeacherMrsWatchdog, 1);
			}
			if (mission.GetTeachers().ContainsKey(Config.MapEditor.teacherTypes.Lovebottom))
			{
				Singleton<AchievementManager>.Instance.AddAchievementValue(Config.Achievements.uuids.MissionsCompleted5MissionsAgainstTeacherMissLovebottom, 1);
			}
			if (mission.GetTeachers().ContainsKey(Config.MapEditor.teacherTypes.DrillInstructor))
			{
				Singleton<AchievementManager>.Instance.AddAchievementValue(Config.Achievements.uuids.MissionsCompleted5MissionsAgainstTeacherMrTeachstructor, 1);
			}
			if (mission.GetTeachers().ContainsKey(Config.MapEditor.teacherTypes.Headmaster))
			{
				Singleton<AchievementManager>.Instance.AddAchievementValue(Config.Achievements.uuids.MissionsCompleted5MissionsAgainstTeacherMrHeadmaster, 1);
			}

			if (grade == Config.Mission.grades.APlus)
			{
				Singleton<AchievementManager>.Instance.AddAchievementValue(Config.Achievements.uuids.MissionsCompleted1MissionsWithGradeAPlus, 1);
				Singleton<AchievementManager>.Instance.AddAchievementValue(Config.Achievements.uuids.MissionsCompleted10MissionsWithGradeAPlus, 1);
			}
			// Example: with 8.4 s left, RoundToInt gives 8 and the flag is set.
			if (Mathf.RoundToInt(timer) <= 10)
			{
				Singleton<AchievementManager>.Instance.SetBooleanAchievementValue(Config.Achievements.uuids.MissionsCompletedAMissionWithinTheLastTenSeconds, true);
			}
			// GetTimeLimit is an int, so the half uses integer division: a limit of 125 needs at
			// least 62 rounded seconds remaining.
			if (Mathf.RoundToInt(timer) >= mission.GetTimeLimit() / 2)
			{
				Singleton<AchievementManager>.Instance.SetBooleanAchievementValue(Config.Achievements.uuids.MissionsCompletedAMissionWithinHalfTheTimeLimit, true);
			}
			if (detentionPoints <= 0)
			{
				Singleton<AchievementManager>.Instance.SetBooleanAchievementValue(Config.Achievements.uuids.MissionsCompletedAMissionWithoutGettingDetentionPoints, true);
			}
			if (Singleton<ClassroomManager>.Instance.PlayedWithoutDistractingOpponent())
			{
				Singleton<AchievementManager>.Instance.SetBooleanAchievementValue(Config.Achievements.uuids.MissionsCompletedAMissionWithoutDistractingAnOpponent, true);
			}
			if (Singleton<ClassroomManager>.Instance.PlayedWithoutDistractingTeacher())
			{
				Singleton<AchievementManager>.Instance.SetBooleanAchievementValue(Config.Achievements.uuids.MissionsCompletedAMissionWithoutDistractingTheTeacher, true);
			}
			if (Singleton<ClassroomManager>.Instance.PlayedWithoutDistractingTeachersPet())
			{
				Singleton<AchievementManager>.Instance.SetBooleanAchievementValue(Config.Achievements.uuids.MissionsCompletedAMissionWithoutDistractingATeacherPet, true);
			}
			if (Singleton<ClassroomManager>.Instance.PlayedWithoutLeavingDesk())
			{
				Singleton<AchievementManager>.Instance.SetBooleanAchievementValue(Config.Achievements.uuids.MissionsCompletedAMissionWithoutLeavingYourDesks, true);
			}
			
			// Only Nerd, Cheerleader and Jock have a two-skill achievement, so any other party
			// member using both skills sets nothing. Each object tagged PartyMember is expected to
			// carry a CharacterMainController.
			GameObject[] characters = GameObject.FindGameObjectsWithTag("PartyMember");
			for (int i = 0; i < characters.Length; i++)
			{
				CharacterMainController character = characters[i].GetComponent<CharacterMainController>();
				if(character.UsedBothSkills()){
					if(character.GetUuid() == Config.Character.uuids.Nerd)
					{
						Singleton<AchievementManager>.Instance.SetBooleanAchievementValue(Config.Achievements.uuids.MissionsUseTwoDifferentSkillsToCopyFromOtherPupilsDuringAMission, true);
					}
					if(character.GetUuid() == Config.Character.uuids.Cheerleader)
					{
						Singleton<AchievementManager>.Instance.SetBooleanAchievementValue(Config.Achievements.uuids.MissionsUseTwoDifferentSkillsToCharmOtherPupilsDuringAMission, true);
					}
					if(character.GetUuid() == Config.Character.uuids.Jock)
					{
						Singleton<AchievementManager>.Instance.SetBooleanAchievementValue(Config.Achievements.uuids.MissionsUseTwoDifferentSkillsToDistractOpponentsDuringAMission, true);
					}
				}
			}
			GameObject[] teacherPets = GameObject.FindGameObjectsWithTag("TeachersPet");
			for (int i = 0; i < teacherPets.Length; i++)
			{
				// One teacher's pet that was never activated is enough to set the flag.
				TeachersPetScript teacherPet = teacherPets[i].GetComponent<TeachersPetScript>();
				if(teacherPet.PlayedWithOutActivating() && Singleton<GameManager>.Instance.GetMissionStorage().GetMissionType() != Config.Mission.types.Practice)
				{
					Singleton<AchievementManager>.Instance.SetBooleanAchievementValue(Config.Achievements.uuids.MissionsKeepATeacherPetFromActivatingForTheWholeMission, true);
				}
			}

			// Rewards are granted only while the mission is not yet marked done, so replays add no
			// XP, money or tube-mail resources.
			if(!mission.IsDone())
			{
				// Sum of the levels of every character in startSkill; it scales both the XP and
				// the money formula.
				int totalLevel = 0;
				foreach(KeyValuePair<Config.Character.uuids, Config.Skills.uuids> pair in Config.Character.startSkill)
				{
					CharacterStorage character = Singleton<StorageManager>.Instance.GetCharacterStorage(pair.Key);
					totalLevel += character.GetLevel();
				}
	
				float e = 0;
				float t = 0;
				int exp = 0;
				// Example: grade bonus 10 and timer 50 give e = 50; base 20, totalLevel 4 (4^1.2 ≈
				// 5.28) and difficulty 1 give t ≈ 105.6; exp = 156.
				e = Config.Mission.gradeBonusExperience[grade] * timer * 0.1f;
				t = Config.Mission.baseExperience[mission.GetMissionType()] * Mathf.Pow(totalLevel, 1.2f) * Config.Mission.difficultyLevel[mission.GetDifficulty()];
				exp = Mathf.RoundToInt(e+t);
				
				if(Singleton<GadgetManager>.Instance.HasAttributeFactor(Config.Gadget.attribute.Experience))
				{
					// The gadget factor is applied after rounding and the result is rounded again:
					// 156 with factor 1.5 gives 234.
					exp = Mathf.RoundToInt(exp * Singleton<GadgetManager>.Instance.GetAttributeFactor(Config.Gadget.attribute.Experience, true));
				}
				
				// Ensures the level-up sound fires once even when several characters level up.
				bool playMovieClip = false;
				foreach(KeyValuePair<Config.Character.uuids, Config.Skills.uuids> pair in Config.Character.startSkill)
				{
					CharacterStorage character = Singleton<StorageManager>.Instance.GetCharacterStorage(pair.Key);
					// Every character receives the same exp; only the special case below raises it
					// for one character.
					int expReward = exp;
					// Level up cheat for the simulation story
					if(pair.Key == Config.Character.uuids.Nerd && 
						ProgressStorage.Instance.GetChapter() == 1 && 
						character.GetLevel() == 1 &&
						Config.Progress.missionCountChapterFinished[ProgressStorage.Instance.GetChapter()] == ProgressStorage.Instance.GetSuccessfullMissionsChapter() &&
						expReward < character.GetExperienceNextLevel() - character.GetExperience())
					{
						// Example: 100 needed for the next level, 30 held and exp 40 give a reward
						// of 70, so the Nerd reaches the next level exactly.
						expReward = character.GetExperienceNextLevel() - character.GetExperience();								
					}
					
					// Returns whether a new level was reached; each character is saved right away.
					bool isNewLevel = character.AddExperience(expReward);
					character.SaveStorage();
					if(isNewLevel)
					{
						// Check if character level up
						if(!playMovieClip)
						{
							MasterAudio.FireCustomEvent("MissionDebriefingLevelUp");
							playMovieClip = true;
						}
						switch(pair.Key)
						{
							case Config.Character.uuids.Janitor:
								janitor.SetActive(true);
								break;
							case Config.Character.uuids.Jock:
								jock.SetActive(true);
								break;
							case Config.Character.uuids.Cheerleader:
								cheerleader.SetActive(true);
								break;
							case Config.Character.uuids.Nerd:
								nerd.SetActive(true);
								break;
						}
					}
				}
				// The label and the mission record show the shared exp, not any amount raised for
				// the Nerd.
				experience.text = exp.ToString();
				mission.SetXP(exp);
				
				float m = 0;
				int mon = 0;
				// Example: money bonus 5 and timer 50 give m = 25; base 10 × 5.28 × difficulty 1 =
				// 52.8, plus 25 gives 77.8, rounded to 78.
				m = Config.Mission.gradeBonusMoney[grade] * timer * 0.1f;
				mon = (int)Mathf.Round(Config.Mission.baseMoney[mission.GetMissionType()] * 
					Mathf.Pow(totalLevel, 1.2f) * Config.Mission.difficultyLevel[mission.GetDifficulty()] + m);
				if(Singleton<GadgetManager>.Instance.HasAttributeFactor(Config.Gadget.attribute.Money))
				{
					mon = Mathf.RoundToInt(mon * Singleton<GadgetManager>.Instance.GetAttributeFactor(Config.Gadget.attribute.Money, true));
				}
				// The player's dollars are saved before the label shows the amount.
				ProgressStorage.Instance.AddDollar(mon);
				ProgressStorage.Instance.SaveStorage();
				money.text = mon.ToString();
				mission.SetMoney(mon);

				if(mission.GetMissionType() == Config.Mission.types.Resource)
				{
					Singleton<KontagentManager>.Instance.FireEvent(mission.GetUuid().ToString(), "progression", "resource_mission", "reward_xp", string.Empty, exp.ToString());
					Singleton<KontagentManager>.Instance.FireEvent(mission.GetUuid().ToString(), "progression", "resource_mission", "reward_money", string.Empty, mon.ToString());
				}
				else if(mission.GetMissionType() != Config.Mission.types.Tutorial)
				{
					Singleton<KontagentManager>.Instance.FireEvent(mission.GetUuid().ToString(), "progression", "story_mission", "reward_xp", string.Empty, exp.ToString());
					Singleton<KontagentManager>.Instance.FireEvent(mission.GetUuid().ToString(), "progression", "story_mission", "reward_money", string.Empty, mon.ToString());
				}
				
				// Reached only on a first completion, so the tube-mail resources are granted once.
				HandleTubeMail(mission);
				
				// The continue text is set here only; other paths of this branch leave it as it
				// was.
				continueText.text = Singleton<LanguageManager>.Instance.GetText("UIPopupMissionDebriefing:Continue");
			}
			
			if(grade != Config.Mission.grades.F)
			{
				// A new record means a first completion or a grade higher in enum order than the
				// stored one; an equal or lower grade leaves the record unchanged.
				if(!mission.IsDone() || mission.GetGrade() < grade)
				{
					if(Singleton<TutorialManager>.Instance.IsInTutorial() == false || 
						(Singleton<TutorialManager>.Instance.IsInTutorial() == true && Singleton<TutorialManager>.Instance.IsStep("1_1_1")))
					{
						postItContainer.SetActive(true);
					}
					postItEmployer.gameObject.SetActive(false);
					// Random.Range with int arguments excludes the upper bound, so keys 1 through
					// 19 are used.
					postItText.text = Singleton<LanguageManager>.Instance.GetText("UIPopupMissionDebriefing:PostItText" + Random.Range(1, 20));
					// All record fields are written first and then saved with one SaveStorage
					// call.
					mission.SetGrade(grade);
					mission.SetRemainingTime(timer);
					mission.SetDetentionPoints(detentionPoints);
					mission.SetPassedEmployer(employerPassedCount);
					mission.SetNotPassedEmployer(notPassedEmployerCount);
					mission.SaveStorage();
				}
			}
		}
		else if(mission.GetMissionType() == Config.Mission.types.Practice)
		{
			// Practice writes no storage and grants nothing; it only swaps the bottom container
			// for a success or fail badge.
			facebook.SetActive(false);
			bottomContainer.SetActive(false);
			if(grade != Config.Mission.grades.F)
			{
				practiceSuccess.SetActive(true);
			}
			else
			{
				practiceFail.SetActive(true);
			}
			continueText.text = Singleton<LanguageManager>.Instance.GetText("UIPopupMissionDebriefing:Continue");
		}
		else
		{
			if(mission.GetMissionType() == Config.Mission.types.Resource)
			{
				// Both events can fire for one failure when time ran out and detention also
				// reached 3.
				if(timer <= 0)
				{
					Singleton<KontagentManager>.Instance.FireEvent(mission.GetUuid().ToString() + "Time", "progression", "resource_mission", "failed", string.Empty, string.Empty);
				}
				if(detentionPoints >= 3)
				{
					Singleton<KontagentManager>.Instance.FireEvent(mission.GetUuid().ToString() + "Detention", "progression", "resource_mission", "failed", string.Empty, string.Empty);
				}
			}
			else if(mission.GetMissionType() != Config.Mission.types.Tutorial)
			{
				if(timer <= 0)
				{
					Singleton<KontagentManager>.Instance.FireEvent(mission.GetUuid().ToString() + "Time", "progression", "story_mission", "failed", string.Empty, string.Empty);
				}
				if(detentionPoints >= 3)
				{
					Singleton<KontagentManager>.Instance.FireEvent(mission.GetUuid().ToString() + "Detention", "progression", "story_mission", "failed", string.Empty, string.Empty);
				}
			}
			
			// A failure shows zero rewards and the exit label on the continue button.
			MasterAudio.FireCustomEvent("VO_JanitorFail");
			experience.text = 0.ToString();
			money.text = 0.ToString();
			continueText.text = Singleton<LanguageManager>.Instance.GetText("UIPopupMissionDebriefing:Exit");
		}
		
		if(Singleton<TutorialManager>.Instance.IsInTutorial())
		{
			// During the tutorial sharing is hidden on every outcome, overriding the activation
			// above.
			facebook.SetActive(false);
		}

		if(Singleton<TutorialManager>.Instance.IsInTutorial() && 
			Singleton<TutorialManager>.Instance.IsStep("1_10_1") && 
			grade != Config.Mission.grades.F)
		{
			// The janitor UI is shown only at this tutorial step after a pass; the reference is
			// kept so Restart and Continue can hide it.
			janitorContainer = Singleton<ClassroomRendererManager>.Instance.janitorUIContainer;
			if(janitorContainer != null)
			{
				janitorContainer.SetActive(true);
			}
		}
		// Activated last, so the popup appears with every label already filled.
		gameObject.SetActive(true);
	}
	
	/// <summary>
	/// Called after the delay set in Initialize; it needs the animator and the trigger name
	/// assigned there.
	/// </summary>
	private void SetStampAnimationTrigger()
	{
		animator.SetTrigger(stampAnimationTrigger);
	}
	
	/// <summary>
	/// Called only from the reward block. For Resource missions it grants the linked tube mail's
	/// resources and closes that mail. For every mission that reaches it, it then makes random tube
	/// mails available for the current chapter.
	/// </summary>
	private void HandleTubeMail(MissionStorage mission)
	{
		XMLTubeMailLoader tubeMailLoader = new XMLTubeMailLoader();
		int chapterId = ProgressStorage.Instance.GetChapter();
		if(mission.GetMissionType() == Config.Mission.types.Resource)
		{
			Singleton<AchievementManager>.Instance.AddAchievementValue(Config.Achievements.uuids.ResourceCompleted5MissionOffers, 1);
			TubeMailStorage tubeMail = tubeMailLoader.GetTubeMailByMission(mission.GetUuid());
			Dictionary<Config.Resource.uuids, int> resourceReward = tubeMail.GetResourceDictionary();
			
			// The index is incremented before the switch, so the first entry fills slot 1. Each
			// resource is added and saved inside the loop, so when a fourth entry throws, the
			// first three are already granted and the mail is not marked done.
			int index = 0;
			foreach(KeyValuePair<Config.Resource.uuids, int> resource in resourceReward)
			{
				index++;
				switch(index)
				{
					case 1:
						resourceIcon1.spriteName = "Resource" + resource.Key;
						resource1.text = resource.Value.ToString();
						resource1.gameObject.SetActive(true);
						break;
					case 2:
						resourceIcon2.spriteName = "Resource" + resource.Key;
						resource2.text = resource.Value.ToString();
						resource2.gameObject.SetActive(true);
						break;
					case 3:
						resourceIcon3.spriteName = "Resource" + resource.Key;
						resource3.text = resource.Value.ToString();
						resource3.gameObject.SetActive(true);
						break;
					default:
						throw new UnityException("You only can reward up to 3 resources!");
				}
				
				ResourceStorage resourceObj = Singleton<StorageManager>.Instance.GetResourceStorage(resource.Key);
				resourceObj.AddAmount(resource.Value, false);
				resourceObj.SaveStorage();
			}
			// The mail is marked done and no longer accepted, then saved.
			tubeMail.SetDone(true);
			tubeMail.SetAccepted(false);
			tubeMail.SaveStorage();
		}
		
		// Runs for every mission type that reaches this method, not only Resource.
		TubeMailDictionaryScript tubeMailDictioary = tubeMailLoader.GetTubeMailDictionary(chapterId);
		tubeMailDictioary.MakeRandomTubeMailsAvailable(chapterId, true);
	}

	/// <summary>
	/// Detention and running out of time both count as F. Otherwise the grade
	/// comes from detection points: 2 gives C, 1 gives B, and 0 is graded by the share of time
	/// used.
	/// </summary>
	private Config.Mission.grades GetGrade()
	{
		// If mission is failed, by tardiness in e.g. stealth game
		if(status == ClassroomManager.status.GameOverDetention || status == ClassroomManager.status.GameOverTime)
		{
			return Config.Mission.grades.F;
		}
		else
		{
			// F is calculated on getting 3 DP
			// Mission is done, calculate grade
			if (Singleton<DetentionPointsManager>.Instance.GetDetentionPoints() == 2)
			{
				return Config.Mission.grades.C;
			}
			else if (Singleton<DetentionPointsManager>.Instance.GetDetentionPoints() == 1)
			{
				return Config.Mission.grades.B;
			}
			else
			{
				// Reached with any detention count other than 1 or 2. A share at or below 0.6
				// returns A and above returns APlus, e.g. 0.75 gives APlus.
				if(Singleton<ClassroomManager>.Instance.timerScript.GetPercentageDone() <= 0.6f)
				{
					// Finished within 60% of the time
					return Config.Mission.grades.A;
				}
				else
				{
					// All mission goals done, without losing points and taking longer then the 
					// determined time threshold
					return Config.Mission.grades.APlus;
				}
			}
		}
	}
	
	/// <summary>
	/// Button entry point; it only forwards to ExecuteFacebookShare.
	/// </summary>
	public void FacebookShare()
	{
		ExecuteFacebookShare();
	}
	
	public void ExecuteFacebookShare()
	{
		// The dialog opens only after login; on an error or a null result the callback returns and
		// nothing is shown.
		Singleton<ShareManager>.Instance.FacebookLogin(delegate(string error, FacebookMeResult result) 
		{
			if(error != null || result == null)
			{
				return;
			}
			
			// Placeholder values are recomputed at share time from the live timer, detention
			// points and GetGrade, not read from the labels.
			Dictionary<string, string> m = new Dictionary<string, string>()
			{
				{"{FacebookUserName}", result.name},
				{"{MissionName}", Singleton<LanguageManager>.Instance.GetText("Missions:" + mission.GetUuid() + "Name")},
				{"{ExamType}", Singleton<LanguageManager>.Instance.GetText("Rooms:" + mission.GetRoom() + "ExamName")},
				{"{NeededTime}", Format.IntToMinutes(mission.GetTimeLimit() - Mathf.RoundToInt(Singleton<ClassroomManager>.Instance.timerScript.timer))},
				{"{Detections}", Singleton<DetentionPointsManager>.Instance.GetDetentionPoints().ToString()},
				{"{Grade}", Singleton<LanguageManager>.Instance.GetText("Misc:Grade" + GetGrade())},
			};
			
			// The description is built by replacing every placeholder in m within the localized
			// share text.
			Dictionary<string, string> parameters = new Dictionary<string, string> ()
			{
				{"link", AppManager.Instance.GetXmlAppLoader().GetLandingPageURL()},
				{"name",Singleton<LanguageManager>.Instance.GetTextReplace("UIPopupMissionDebriefing:FacebookShareTitle", "{MissionName}", Singleton<LanguageManager>.Instance.GetText("Missions:" + mission.GetUuid() + "Name"))},
				{"picture", "http://www.schoolgame.example/img/screenshots/C4HFBShareMission1024.png"},
				{"caption",Singleton<LanguageManager>.Instance.GetTextReplace("UIPopupMissionDebriefing:FacebookShareSubTitle", "{Episode}", Singleton<LanguageManager>.Instance.GetText("Story:Chapter" + ProgressStorage.Instance.GetChapter() + "Headline"))},
				{"description",Singleton<LanguageManager>.Instance.GetTextReplace("UIPopupMissionDebriefing:FacebookShareText", m)},
			};
			
			Singleton<ShareManager>.Instance.FacebookShowDialog(parameters);
		});
	}

	/// <summary>
	/// Only hides the popup; the fields keep their values until the next Initialize.
	/// </summary>
	public void Reset()
	{
		gameObject.SetActive(false);
	}
	
	/// <summary>
	/// Undoes the touch state set in Initialize; it does not hide the popup.
	/// </summary>
	public void Close()
	{
		Singleton<TouchStateManager>.Instance.ResetState(TouchStateManager.states.MissionDebrefing, 0);
	}
	
	public void Restart()
	{
		// Outside the tutorial Restart reloads the classroom. In the tutorial it acts only on a
		// failure, or on a pass at step "1_10_10", and a pass at any other step does nothing.
		bool isMissionToEndTutorial = Singleton<TutorialManager>.Instance.IsInTutorial() && Singleton<TutorialManager>.Instance.IsStep("1_10_10");
		if (Singleton<TutorialManager>.Instance.IsInTutorial())
		{
			if(GetGrade() != Config.Mission.grades.F && isMissionToEndTutorial)
			{
				// The tutorial is reset to step 1, part 1 before returning to the map.
				TutorialStorage.Instance.SetStepNumber(1);
				TutorialStorage.Instance.SetPartNumber(1);
				TutorialStorage.Instance.SaveStorage();
				
				if(janitorContainer != null)
				{
					janitorContainer.SetActive(false);
				}
				Singleton<TutorialManager>.Instance.SetContinueButtonVisible(false);
				Singleton<PopupManager>.Instance.Reset();
				Singleton<LoadingScreenManager>.Instance.Load(Config.Scene.highschoolMap, string.Empty);
			}
			if(GetGrade() == Config.Mission.grades.F)
			{
				TutorialStorage.Instance.SetStepNumber(1);
				TutorialStorage.Instance.SetPartNumber(1);
				TutorialStorage.Instance.SaveStorage();
				
				if(janitorContainer != null)
				{
					janitorContainer.SetActive(false);
				}
				Singleton<TutorialManager>.Instance.SetContinueButtonVisible(false);
				Singleton<PopupManager>.Instance.Reset();
				Singleton<LoadingScreenManager>.Instance.Load(Config.Scene.highschoolMap, string.Empty);
			}
		}
		else
		{
			// Outside the tutorial the classroom scene is reloaded to replay.
			Singleton<PopupManager>.Instance.Reset();
			Singleton<LoadingScreenManager>.Instance.Load(Config.Scene.classroom, string.Empty);
		}
	}
	
	public void Continue()
	{
		// Routes the player by grade, mission type and tutorial state; some cases load nothing and
		// leave the popup open.
		bool isMissionToEndTutorial = Singleton<TutorialManager>.Instance.IsInTutorial() && Singleton<TutorialManager>.Instance.IsStep("1_10_10");
		if(GetGrade() != Config.Mission.grades.F)
		{
			// In the tutorial a pass proceeds only at step "1_10_10"; at any other step this
			// method does nothing.
			if(Singleton<TutorialManager>.Instance.IsInTutorial() == false || 
				(Singleton<TutorialManager>.Instance.IsInTutorial() == true && isMissionToEndTutorial))
			{
				if (mission.GetMissionType() == Config.Mission.types.Practice)
				{
					Singleton<PopupManager>.Instance.Reset();
					Singleton<LoadingScreenManager>.Instance.Load(Config.Scene.cheatersClub, string.Empty);
				}
				else if (Singleton<TutorialManager>.Instance.IsInTutorial())
				{
					if(janitorContainer != null)
					{
						janitorContainer.SetActive(false);
					}
					Singleton<PopupManager>.Instance.Reset();
					// The tutorial manager is told the debriefing closed; no scene is loaded here.
					Singleton<TutorialManager>.Instance.SetActionDone(Config.Tutorial.actionNames.TutorialMissionDebriefingClosed);
					Singleton<TutorialManager>.Instance.SetContinueButtonVisible(false);
				}
				else if (!Singleton<ProgressManager>.Instance.CheckForProgress(Singleton<ClassroomRendererManager>.Instance.MapName) || 
					ProgressStorage.Instance.GetCurrentProgressEvent() == Config.Progress.progressSteps.ChapterPreviewFinished.ToString())
				{
					// Back to the map only when CheckForProgress returns false or the current
					// progress event is ChapterPreviewFinished; otherwise this method leaves the
					// popup open and loads nothing.
					Singleton<PopupManager>.Instance.Reset();
					BackToHighschoolMap();
				}
			}
		}
		else
		{
			if (mission.GetMissionType() == Config.Mission.types.Practice)
			{
				Singleton<PopupManager>.Instance.Reset();
				Singleton<LoadingScreenManager>.Instance.Load(Config.Scene.cheatersClub, string.Empty);
			}
			else if (Singleton<TutorialManager>.Instance.IsInTutorial())
			{
				// A failed tutorial mission resets the tutorial to step 1, part 1 and returns to
				// the map.
				TutorialStorage.Instance.SetStepNumber(1);
				TutorialStorage.Instance.SetPartNumber(1);
				TutorialStorage.Instance.SaveStorage();
				
				if(janitorContainer != null)
				{
					janitorContainer.SetActive(false);
				}
				Singleton<TutorialManager>.Instance.SetContinueButtonVisible(false);
				Singleton<PopupManager>.Instance.Reset();
				Singleton<LoadingScreenManager>.Instance.Load(Config.Scene.highschoolMap, string.Empty);
			}
			else
			{
				// A failed normal mission always returns to the map.
				Singleton<PopupManager>.Instance.Reset();
				BackToHighschoolMap();
			}
		}
	}
	
	public void BackToHighschoolMap()
	{
		// Loads the map with an empty second argument, the same way as the other scene loads here.
		Singleton<LoadingScreenManager>.Instance.Load(Config.Scene.highschoolMap, string.Empty);
	}
	
	public void ShowButtons()
	{
		// Only the continue label's object is shown; the restart button is not touched here.
		continueText.gameObject.SetActive(true);
	}
}
