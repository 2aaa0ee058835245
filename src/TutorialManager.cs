using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Runs the tutorial loaded for the current mission (XMLTutorialLoader → SetSteps). The place is
/// kept in TutorialStorage as mission, step and part; step ids read "mission_step_part". Each part
/// shows its entries when it starts and ends when its ActionPassive is reported through
/// SetActionDone. Mission number 999 (Config.Tutorial.finishedTutorial) means no tutorial runs.
/// </summary>
public class TutorialManager : Singleton<TutorialManager>
{
	/// <summary>
	/// The skip button of the tutorial UI; the scene wires it.
	/// </summary>
	public GameObject skippButton;

	/// <summary>
	/// The button that ends a part waiting for NextTutorialStep; its click calls Continue.
	/// </summary>
	public GameObject continueButton;

	/// <summary>
	/// Step number → part number → entries of the part, as XMLTutorialLoader reads them.
	/// </summary>
	private Dictionary<int, Dictionary<int, Dictionary<Config.Tutorial.types, string>>> steps = new Dictionary<int, Dictionary<int, Dictionary<Config.Tutorial.types, string>>>();

	/// <summary>
	/// The highlights shown by Highlight entries; they stay until a HideHighlight action or the end.
	/// </summary>
	private List<EffectAnimation> highlights = new List<EffectAnimation>();

	/// <summary>
	/// Set while the moving hand of a TutorialAnimation entry runs; the hand clears it when done.
	/// </summary>
	private bool tutorialAnimationActive = false;

	/// <summary>
	/// Sets the steps of the loaded tutorial mission.
	/// </summary>
	public void SetSteps(Dictionary<int, Dictionary<int, Dictionary<Config.Tutorial.types, string>>> steps)
	{
		this.steps = steps;
	}

	/// <summary>
	/// A tutorial that no longer runs, because it ended or was skipped (PopupPause.SkipTutorial
	/// stores 999), moves the story past its TutorialFinished step; at any other step this does
	/// nothing.
	/// </summary>
	private void Start()
	{
		if (!IsInTutorial())
		{
			Singleton<ProgressManager>.Instance.SetProgressStepDone(Config.Progress.progressSteps.TutorialFinished);
		}
	}

	public bool IsInTutorial()
	{
		return TutorialStorage.Instance.GetMissionNumber() != Config.Tutorial.finishedTutorial;
	}

	/// <summary>
	/// True from the given "mission_step_part" on, as long as the tutorial stays in that mission:
	/// IsStep("1_8_1") holds at 1_8_1, 1_8_2 and 1_9_1, but not at 1_7_5 or 2_1_1. Numbers are
	/// compared as numbers, so 1_10_1 comes after 1_9_5.
	/// </summary>
	public bool IsStep(string stepId)
	{
		string[] numbers = stepId.Split('_');
		int mission = Parse.StringToInt(numbers[0]);
		int step = Parse.StringToInt(numbers[1]);
		int part = Parse.StringToInt(numbers[2]);
		TutorialStorage storage = TutorialStorage.Instance;

		if (storage.GetMissionNumber() != mission)
		{
			return false;
		}
		return storage.GetStepNumber() > step || (storage.GetStepNumber() == step && storage.GetPartNumber() >= part);
	}

	/// <summary>
	/// Whether the named character ("Nerd", "Cheerleader", "Jock", "Janitor") may act. In the
	/// missions of Config.Tutorial.characterUnblocking and characterUnblockingLastMission it stays
	/// blocked until its listed step; elsewhere nothing blocks it.
	/// </summary>
	public bool IsActionAllowed(string action)
	{
		string stepId;
		if (Config.Tutorial.characterUnblocking.TryGetValue(action, out stepId) && IsMission(stepId))
		{
			return IsStep(stepId);
		}
		if (Config.Tutorial.characterUnblockingLastMission.TryGetValue(action, out stepId) && IsMission(stepId))
		{
			return IsStep(stepId);
		}
		return true;
	}

	/// <summary>
	/// Ends the current part if it waits for this action, then starts the next part (after a part
	/// that showed an info popup, in the next frame).
	/// </summary>
	public void SetActionDone(Config.Tutorial.actionNames action)
	{
		Dictionary<Config.Tutorial.types, string> part = GetCurrentPart();
		string awaitedAction;

		if (IsInTutorial() && part != null && part.TryGetValue(Config.Tutorial.types.ActionPassive, out awaitedAction) && awaitedAction == action.ToString())
		{
			if (part.ContainsKey(Config.Tutorial.types.Popup))
			{
				// The info popup reports its close before PopupManager resets it, so the next part
				// (which may open the next info popup) starts in the next frame, once it is reset.
				Invoke("NextPart", 0f);
				return;
			}
			NextPart();
		}
	}

	/// <summary>
	/// Counts the action only if the object meets its condition. Where
	/// Config.Tutorial.neutralPupilHighlightPositions names a map coordinate for the action, the
	/// object must be the neutral pupil on it (NeutralPupilCharmed: the pupil at 6,6). Other actions
	/// have no condition.
	/// </summary>
	public void CheckForConditionFulfilled(Config.Tutorial.actionNames action, GameObject actionObject)
	{
		Vector2 coordinate;
		if (!Config.Tutorial.neutralPupilHighlightPositions.TryGetValue(action.ToString(), out coordinate) || Singleton<ClassroomRendererManager>.Instance.GetNeutralPupilByCoordinate(coordinate) == actionObject)
		{
			SetActionDone(action);
		}
	}

	/// <summary>
	/// Shows the entries of the current part: a Text in the janitor's speech bubble, a Popup as the
	/// tutorial info popup, a Highlight on the objects tagged with its value, a TutorialAnimation as
	/// the moving hand for that character, and runs its active actions. The continue button shows
	/// while the part waits for NextTutorialStep; a part that waits for nothing ends at once.
	/// </summary>
	public void DoStepActions()
	{
		Dictionary<Config.Tutorial.types, string> part = GetCurrentPart();
		if (part == null)
		{
			return;
		}

		foreach (KeyValuePair<Config.Tutorial.types, string> entry in part)
		{
			switch (entry.Key)
			{
			case Config.Tutorial.types.Text:
				ShowSpeechBubble(Singleton<LanguageManager>.Instance.GetText("Tutorial:" + entry.Value));
				break;
			case Config.Tutorial.types.Popup:
				// Each info key has an action of the same name plus "Closed", reported when the
				// popup is closed.
				Singleton<PopupManager>.Instance.OpenTutorialInfo(entry.Value, Parse.StringToEnum<Config.Tutorial.actionNames>(entry.Value + "Closed", Config.Tutorial.actionNames.None));
				break;
			case Config.Tutorial.types.Highlight:
				ShowHighlight(entry.Value);
				break;
			case Config.Tutorial.types.TutorialAnimation:
				StartTutorialAnimation(Parse.StringToEnum<Config.Character.uuids>(entry.Value));
				break;
			case Config.Tutorial.types.ActionActive:
			case Config.Tutorial.types.ActionActiveSecond:
				DoAction(Parse.StringToEnum<Config.Tutorial.actionNames>(entry.Value));
				break;
			default:
				break;
			}
		}

		string awaitedAction;
		if (part.TryGetValue(Config.Tutorial.types.ActionPassive, out awaitedAction))
		{
			SetContinueButtonVisible(awaitedAction == Config.Tutorial.actionNames.NextTutorialStep.ToString());
		}
		else
		{
			// A part that waits for no action ends once its entries have run.
			NextPart();
		}
	}

	/// <summary>
	/// Called by the continue button.
	/// </summary>
	public void Continue()
	{
		SetActionDone(Config.Tutorial.actionNames.NextTutorialStep);
	}

	public void SetContinueButtonVisible(bool visible)
	{
		continueButton.SetActive(visible);
	}

	public void SetTutorialAnimationActiveState(bool active)
	{
		tutorialAnimationActive = active;
	}

	/// <summary>
	/// Hides the speech bubble of the janitor avatar, if the scene shows one.
	/// </summary>
	public void HideSpeechBubble()
	{
		JanitorAvatarScript janitorAvatar = (JanitorAvatarScript)FindObjectOfType(typeof(JanitorAvatarScript));
		if (janitorAvatar != null)
		{
			janitorAvatar.speechBubble.SetActive(false);
		}
	}

	private void ShowSpeechBubble(string text)
	{
		JanitorAvatarScript janitorAvatar = (JanitorAvatarScript)FindObjectOfType(typeof(JanitorAvatarScript));
		if (janitorAvatar != null)
		{
			janitorAvatar.speechBubble.SetActive(true);
			janitorAvatar.speechBubble.GetComponentInChildren<UILabel>().text = text;
		}
	}

	/// <summary>
	/// The active actions that the tutorial data uses; the other action names are passive ones.
	/// </summary>
	private void DoAction(Config.Tutorial.actionNames action)
	{
		switch (action)
		{
		case Config.Tutorial.actionNames.HideSpeechBubble:
			HideSpeechBubble();
			break;
		case Config.Tutorial.actionNames.HideHighlight:
			HideHighlights();
			break;
		case Config.Tutorial.actionNames.ShowBriefingButton:
			((PopupMissionBriefing)FindObjectOfType(typeof(PopupMissionBriefing))).ShowButtons();
			break;
		case Config.Tutorial.actionNames.ShowDeBriefingButton:
			((PopupMissionDebriefing)FindObjectOfType(typeof(PopupMissionDebriefing))).ShowButtons();
			break;
		case Config.Tutorial.actionNames.TutorialCharCardsEnable:
			Singleton<PlaceManager>.Instance.cardContainerScript.SetAllCardsStatus(true);
			break;
		case Config.Tutorial.actionNames.TutorialStartButtonEnable:
			Singleton<PlaceManager>.Instance.startMissionScript.EnableStartButton();
			break;
		case Config.Tutorial.actionNames.TutorialGO:
			// The start button plays GO only outside the tutorial. It is destroyed at the end of the
			// frame of its click, so this runs in a part that starts from that click.
			Singleton<PlaceManager>.Instance.startMissionScript.PlayGOAnimation();
			break;
		case Config.Tutorial.actionNames.ActivateJanitorSkill:
			((JanitorCharacterController)FindObjectOfType(typeof(JanitorCharacterController))).GetLeftSkillSlot().Enable();
			break;
		default:
			break;
		}
	}

	/// <summary>
	/// Puts the tutorial highlight effect on every object with that tag (a Config.Tutorial.tutorialTags
	/// name), placed and scaled by Config.Tutorial.highlightPositions and highlightScale where they
	/// hold the tag.
	/// </summary>
	private void ShowHighlight(string tutorialTag)
	{
		foreach (GameObject target in GameObject.FindGameObjectsWithTag(tutorialTag))
		{
			EffectAnimation highlight = Singleton<EffectManager>.Instance.LoadAnimationEffect("HighlightTutorial", target.transform);
			highlight.Initialize();

			Vector3 value;
			if (Config.Tutorial.highlightPositions.TryGetValue(tutorialTag, out value))
			{
				highlight.SetPosition(value);
			}
			if (Config.Tutorial.highlightScale.TryGetValue(tutorialTag, out value))
			{
				highlight.SetScale(value);
			}
			highlight.GetAnimator().SetTrigger("draw");
			highlights.Add(highlight);
		}
	}

	private void HideHighlights()
	{
		foreach (EffectAnimation highlight in highlights)
		{
			if (highlight != null)
			{
				highlight.StopEffect();
			}
		}
		highlights.Clear();
	}

	/// <summary>
	/// Sends the moving hand along the path of Config.Tutorial.handAnimationWaypoints that starts
	/// at the character's home desk. One hand at a time.
	/// </summary>
	private void StartTutorialAnimation(Config.Character.uuids character)
	{
		if (tutorialAnimationActive)
		{
			return;
		}

		GameObject partyMember = Singleton<ClassroomRendererManager>.Instance.GetPartyMemberByUuid(character);
		List<Vector2> waypoints = Config.Tutorial.handAnimationWaypoints[partyMember.GetComponent<PositionScript>().GetHomeCoordinate()];
		GameObject hand = (GameObject)Instantiate(Resources.Load("Prefabs/Classroom/MovingHand"));
		hand.transform.parent = Singleton<ClassroomRendererManager>.Instance.uiContainerTransform;

		MovingHandScript movingHandScript = hand.GetComponent<MovingHandScript>();
		movingHandScript.SetWayPointList(waypoints);
		movingHandScript.StartMoving();
		tutorialAnimationActive = true;
	}

	private Dictionary<Config.Tutorial.types, string> GetCurrentPart()
	{
		Dictionary<int, Dictionary<Config.Tutorial.types, string>> parts;
		Dictionary<Config.Tutorial.types, string> part;

		if (steps.TryGetValue(TutorialStorage.Instance.GetStepNumber(), out parts) && parts.TryGetValue(TutorialStorage.Instance.GetPartNumber(), out part))
		{
			return part;
		}
		return null;
	}

	private bool IsMission(string stepId)
	{
		return Parse.StringToInt(stepId.Split('_')[0]) == TutorialStorage.Instance.GetMissionNumber();
	}

	/// <summary>
	/// Moves to the next part of the step, else to part 1 of the next step, and saves the place
	/// before its entries run. Past the last step the tutorial mission is finished.
	/// </summary>
	private void NextPart()
	{
		TutorialStorage storage = TutorialStorage.Instance;
		int step = storage.GetStepNumber();
		int part = storage.GetPartNumber() + 1;

		if (!steps[step].ContainsKey(part))
		{
			step++;
			part = 1;
		}
		if (!steps.ContainsKey(step))
		{
			FinishTutorialMission();
			return;
		}

		storage.SetStepNumber(step);
		storage.SetPartNumber(part);
		storage.SaveStorage();
		DoStepActions();
	}

	/// <summary>
	/// Stores the mission as played and the tutorial as finished. The last mission of
	/// Config.Tutorial.tutorialMissions is the tutorial the story started, so its end is reported
	/// to the ProgressManager.
	/// </summary>
	private void FinishTutorialMission()
	{
		TutorialStorage storage = TutorialStorage.Instance;
		int missionNumber = storage.GetMissionNumber();

		SetContinueButtonVisible(false);
		HideSpeechBubble();
		HideHighlights();

		storage.AddPlayedTutorialMission(missionNumber.ToString());
		storage.SetMissionNumber(Config.Tutorial.finishedTutorial);
		storage.SaveStorage();

		if (Config.Tutorial.tutorialMissions.ContainsKey(missionNumber) && !Config.Tutorial.tutorialMissions.ContainsKey(missionNumber + 1))
		{
			Singleton<ProgressManager>.Instance.SetProgressStepDone(Config.Progress.progressSteps.TutorialFinished);
		}
	}
}
