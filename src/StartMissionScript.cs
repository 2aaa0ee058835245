/*
 * The start-mission button of the skill selection phase. It stays greyed until placement is done
 * and EnableStartButton runs, which may instead launch a skill-selection tutorial once a skill
 * that is no character's starting skill has been learned. Clicking the active button ends skill
 * selection for the party members and the janitor, records their home positions, returns touch
 * input to Idle and shows teacher's pet effects. It then destroys the selection UI and itself,
 * shows the progress bar and fires Kontagent progression events by mission type.
 */
using UnityEngine;
using System.Collections.Generic;

public class StartMissionScript : CCMonoBehaviour
{
	private UISprite uiSprite;
	private bool isActive;
	
	public JanitorCharacterController janitorController;
	
	public Color disabledColor;
	
	public GameObject skillSelectionObject;
	public GameObject progressBar;
	
	public TimerScript timer;
	
	public CardContainerScript cardContainerScript;
		
	public void Awake()
	{
		uiSprite = GetComponent<UISprite>();
		
		// The button starts disabled until placement is finished.
		if(!Singleton<PlaceManager>.Instance.IsPlacementDone())
		{
			DisableStartButton();
		}
		
		if(TutorialManager.Instance.IsInTutorial())
		{
			// In the tutorial the button is removed unless the step is 1_2_6 or the tutorial
			// mission number is 5 or higher.
			if(!TutorialManager.Instance.IsStep("1_2_6") && TutorialStorage.Instance.GetMissionNumber() < 5)
				Destroy(this.gameObject);
		}
	}
	
	public void OnButtonClick()
	{
		if(isActive)
		{				
			// debug

			if(ClassroomRendererManager.Instance.MapName == "MapTEST50" && !ProgressStorage.Instance.IsReplayMission())
			{
				XMLTutorialLoader tutorialLoader = new XMLTutorialLoader();
				tutorialLoader.LoadTutorialFromXML("MapTEST50");
				ClassroomRendererManager.Instance.pauseButton.SetActive(false);
				ClassroomRendererManager.Instance.janitorTutorial.SetActive(true);
				ClassroomRendererManager.Instance.helpButton.SetActive(false);
				TutorialManager.Instance.skippButton.SetActive(false);
				
				TutorialStorage.Instance.SetMissionNumber(2);
				TutorialStorage.Instance.SetStepNumber(1);
				TutorialStorage.Instance.SetPartNumber(1);
				
				TutorialStorage.Instance.SaveStorage();
				TutorialManager.Instance.DoStepActions();
			}
			
			GameManager.Instance.DisablePause();
			
			// The GO animation and its sound are skipped during the tutorial.
			if(!TutorialManager.Instance.IsInTutorial())
			{
				PlayGOAnimation();
			}
			
			GameObject[] partyMembers = GameObject.FindGameObjectsWithTag("PartyMember");
			
			for(int i = 0; i < partyMembers.Length; i++)
			{
				CharacterMainController controller = partyMembers[i].GetComponent<CharacterMainController>();
				controller.FinishSkillSelection();
				// Each party member's home is where it stands at mission start.
				partyMembers[i].GetComponent<PositionScript>().SetHomePosition(partyMembers[i].transform.localPosition);
			}
			
			janitorController.FinishSkillSelection();
			
			Singleton<TouchStateManager>.Instance.SetState(TouchStateManager.states.Idle);
			
			foreach(GameObject teachersPet in Singleton<ClassroomRendererManager>.Instance.GetTeachersPets())
			{
				if(teachersPet != null)
				{
					TeachersPetScript script = teachersPet.GetComponent<TeachersPetScript>();
					
					if(script != null)
					{
						script.ShowTeachersPetVisualEffect();
					}
				}
			}
			
			// Unity destroys objects at the end of the frame, so the rest of this method still
			// runs.
			Destroy(skillSelectionObject);
			Destroy(this.gameObject);
			
			if(TutorialManager.Instance.IsInTutorial())
			{
				TutorialManager.Instance.SetActionDone(Config.Tutorial.actionNames.TutorialStartButtonClicked);
			}
			
			progressBar.SetActive(true);
			
			// Resource missions fire resource_mission; every other type except Tutorial and
			// Practice fires story_mission; Tutorial and Practice fire neither.
			if(GameManager.Instance.GetMissionStorage().GetMissionType() == Config.Mission.types.Resource)
			{
				Singleton<KontagentManager>.Instance.FireEvent(Singleton<ClassroomRendererManager>.Instance.MapName, "progression", "resource_mission", "started", string.Empty, string.Empty);
			}
			else if(GameManager.Instance.GetMissionStorage().GetMissionType() != Config.Mission.types.Tutorial && GameManager.Instance.GetMissionStorage().GetMissionType() != Config.Mission.types.Resource
				&& GameManager.Instance.GetMissionStorage().GetMissionType() != Config.Mission.types.Practice)
			{
				Singleton<KontagentManager>.Instance.FireEvent(Singleton<ClassroomRendererManager>.Instance.MapName, "progression", "story_mission", "started", string.Empty, string.Empty);
			}
			
			// The ProgressStorage flag limits gameplay_started to the first non-tutorial start.
			if(!TutorialManager.Instance.IsInTutorial() && !ProgressStorage.Instance.IsGameplayStarted())
			{
				ProgressStorage.Instance.SetGameplayStarted(true);
				
				Singleton<KontagentManager>.Instance.FireEvent("gameplay_started", "progression", string.Empty, string.Empty, string.Empty, string.Empty);
			}
		}
	}
	
	public void PlayGOAnimation()
	{
		MasterAudio.FireCustomEvent("MissionStart");
		
		timer.StartTimerAnimation();
		
		EffectText effectText = Singleton<EffectManager>.Instance.LoadTextEffect("start", transform.parent);
			
		effectText.SetDepth(50000);
		effectText.SetPosition(new Vector3(0f, 0f, 0f));		
		effectText.StartEffect();
	}
	
	public void EnableStartButton()
	{
		if(!CheckForSecondSkill())
		{
			// By operator precedence this means: not in the tutorial, or in it but not at step
			// 5_1_1, or at step 5_1_4; so only step 5_1_1 keeps the button greyed.
			if(!TutorialManager.Instance.IsInTutorial() || (TutorialManager.Instance.IsInTutorial() && !TutorialManager.Instance.IsStep("5_1_1")
				|| (TutorialManager.Instance.IsInTutorial() && TutorialManager.Instance.IsStep("5_1_4"))))
			{
				uiSprite.color = Color.white;
				isActive = true;
			}
		}
		else
		{
			// On this path the button is not enabled; the skill-selection tutorial is loaded and
			// storage set to mission 3, step 1, part 1 before its steps run.
			XMLTutorialLoader tutorialLoader = new XMLTutorialLoader();
			tutorialLoader.LoadTutorialFromXML("SkillSelectionTut");
			ClassroomRendererManager.Instance.pauseButton.SetActive(false);
			ClassroomRendererManager.Instance.janitorTutorial.SetActive(true);
			ClassroomRendererManager.Instance.helpButton.SetActive(false);
			TutorialManager.Instance.skippButton.SetActive(false);
				
			TutorialStorage.Instance.SetMissionNumber(3);
			TutorialStorage.Instance.SetStepNumber(1);
			TutorialStorage.Instance.SetPartNumber(1);
				
			TutorialStorage.Instance.SaveStorage();
			TutorialManager.Instance.DoStepActions();
		}
	}
	
	private bool CheckForSecondSkill()
	{
		// The check runs only when tutorial mission "3" has not been played and is not the current
		// mission.
		if(!TutorialStorage.Instance.IsTutorialMissionPlayed("3") && TutorialStorage.Instance.GetMissionNumber() != 3)
		{
			foreach (Config.Skills.uuids skillId in System.Enum.GetValues(typeof(Config.Skills.uuids)))
			{
				// Global and None are placeholders, and DistributionLink is left out of this check.
				if(skillId == Config.Skills.uuids.Global || skillId == Config.Skills.uuids.None || skillId == Config.Skills.uuids.DistributionLink)
					continue;
					
				int skillLevel = StorageManager.Instance.GetSkillStorage(skillId).GetLevel();
				
				if(skillLevel > 0 && !Config.Character.startSkill.ContainsValue(skillId))
				{
					// All cards are set inactive, then every character whose skill list contains
					// the skill gets tutorial tags on its card.
					PlaceManager.Instance.cardContainerScript.SetAllCardsStatus(false, false);
					
					foreach (KeyValuePair<Config.Character.uuids, List<Config.Skills.uuids>> kvp in Config.Skills.character) {
						if(kvp.Value.Contains(skillId))
						{
							cardContainerScript.SetTutorialTags(kvp.Key);
						}
					}

					return true;
				}
			}
		}
		
		return false;
	}
	
	public void DisableStartButton()
	{
		uiSprite.color = disabledColor;
		isActive = false;
	}
}
