/*
 * Fills the mission briefing popup from a MissionStorage and lets the player accept or decline the
 * mission. Initialize hides the map banner, writes the localized texts and turns on only the
 * containers that fit the mission's counts of teachers and teacher's pets. Reset turns those
 * containers off again, so each Initialize relies on a preceding Reset for a clean layout.
 * Accepting stores the mission on the game manager and loads the classroom scene, and Close shows
 * the banner again when the map scene is current. During the tutorial, both buttons act only at
 * listed tutorial steps.
 */
using System.Collections.Generic;
using UnityEngine;

/**
* Class representing the briefing popup for a specific mission
*/
public class PopupMissionBriefing : CCMonoBehaviour, IPopupController
{
	public UILabel missionName;
	public GameObject postItContainer;
	public UILabel postIt;
	public UILabel missionGoal;
	public UILabel timeLimit;
	public UILabel classroom;
	public UISprite difficulty;
	public UISprite teacher1Image;
	public UILabel teacher1Name;
	public UILabel teacher1SkillLabel;
	public UILabel teacher1Skill;
	public GameObject teacher2Container;
	public UISprite teacher2Image;
	public UILabel teacher2Name;
	public UILabel teacher2SkillLabel;
	public UILabel teacher2Skill;
	public GameObject teachersPetContainer;
	public UILabel teachersPetAmount;
	public GameObject teachersPetBottomContainer;
	public UILabel teachersPetBottomAmount;
	public GameObject postItBottomContainer;
	public UILabel postItBottom;
	public UISprite declinedCross1;
	public UISprite declinedCross2;
	public UISprite acceptedCheck;
	public GameObject acceptButton;
	public GameObject declineButton;

	private MissionStorage missionStorage;
	/// <summary>
	/// When true, LoadMission also records this mission's uuid as a replay.
	/// </summary>
	private bool replayMission;

	/**
	 * Initialize the mission briefing with data from a give mission storage
	 *
	 * @param MissionStorage
	 */
	public void Initialize(MissionStorage missionStorage, bool replayMission)
	{
		Singleton<AATKitManager>.Instance.DisableBanner(Config.App.AATKitPlacement.HighschoolMap);

		this.missionStorage = missionStorage;
		this.replayMission = replayMission;

		string missionNameText = Singleton<LanguageManager>.Instance.GetText("Missions:" + this.missionStorage.GetUuid() + "Name");
		string briefingText = Singleton<LanguageManager>.Instance.GetText("Missions:" + this.missionStorage.GetUuid() + "Briefing");
		string goalText = Singleton<LanguageManager>.Instance.GetText("Missions:" + this.missionStorage.GetUuid() + "Goal");
		string minutesText = Singleton<LanguageManager>.Instance.GetText("Misc:Minutes");
		string classroomText = Singleton<LanguageManager>.Instance.GetText("Rooms:" + this.missionStorage.GetRoom());

		string timeLimitText = Format.IntToMinutes(this.missionStorage.GetTimeLimit());
		// The difficulty integer is converted against 5 into a float that becomes the difficulty
		// sprite's fill amount.
		float difficultyLevel = Format.PercentageAsFloat(this.missionStorage.GetIntDifficulty(), 5);
		List<Config.MapEditor.teacherPetTypes> teachersPetList = this.missionStorage.GetTeachersPets();
		Dictionary<Config.MapEditor.teacherTypes, Config.TeacherSkills.uuids> missionTeachers = this.missionStorage.GetTeachers();

		// Show buttons if we are not in a tutorial
		if (!Singleton<TutorialManager>.Instance.IsInTutorial())
		{
			// In the tutorial the accept and decline buttons stay as they were.
			this.ShowButtons();
		}

		// Display post it for different scenarios
		if (missionTeachers.Count == 1 && teachersPetList.Count == 0)
		{
			// Exactly one teacher and no pets puts the briefing on the bottom note. Any other mix,
			// including zero teachers or several teachers, uses the top note.
			this.postItBottomContainer.SetActive(true);
			this.postItBottom.text = briefingText;
		}
		else
		{
			this.postItContainer.SetActive(true);
			this.postIt.text = briefingText;
		}

		// Set the teachers pets amount
		if (missionTeachers.Count == 1 && teachersPetList.Count > 0)
		{
			// One teacher with pets uses the top pet container, whose count text appears only for
			// two or more pets. With two or more teachers the bottom pet container is used, with
			// the same count rule. Zero teachers shows no pet container at all.
			this.teachersPetContainer.SetActive(true);

			if (teachersPetList.Count > 1)
			{
				this.teachersPetAmount.gameObject.SetActive(true);
				this.teachersPetAmount.text = "x " + teachersPetList.Count;
			}
			else
			{
				this.teachersPetAmount.gameObject.SetActive(false);
			}
		}
		else if (missionTeachers.Count > 1)
		{
			if (teachersPetList.Count > 0)
			{
				this.teachersPetBottomContainer.SetActive(true);
			}

			if (teachersPetList.Count > 1)
			{
				this.teachersPetBottomAmount.gameObject.SetActive(true);
				this.teachersPetBottomAmount.text = "x" + teachersPetList.Count;
			}
			else
			{
				this.teachersPetBottomAmount.gameObject.SetActive(false);
			}
		}

		this.missionName.text = missionNameText;
		this.classroom.text = classroomText;
		this.timeLimit.text = timeLimitText + " " + minutesText;
		this.difficulty.fillAmount = difficultyLevel;
		this.missionGoal.text = goalText;

		// Teachers fill slots in the dictionary's enumeration order. The first goes to slot 1,
		// whose objects are never toggled here, and the second turns on slot 2. Any third or later
		// teacher is only logged and not shown.
		int i = 0;

		foreach(KeyValuePair<Config.MapEditor.teacherTypes, Config.TeacherSkills.uuids> teacher in this.missionStorage.GetTeachers())
		{
			i++;
			string teacherName = Singleton<LanguageManager>.Instance.GetText("Characters:Teacher" + teacher.Key);
			string teachers = Singleton<LanguageManager>.Instance.GetText("Characters:Teachers" + teacher.Key);
			string teaseSkill = teachers + " " + Singleton<LanguageManager>.Instance.GetText("Misc:Skill");
			string skillName = Singleton<LanguageManager>.Instance.GetText("Skills:" + teacher.Value);

			if (i == 1)
			{
				teacher1Name.text = teacherName;
				teacher1Image.spriteName = "PopupMissionBriefing" + teacher.Key + "Picture";
				teacher1Skill.text = skillName;
				teacher1SkillLabel.text = teaseSkill;
			}
			else if (i == 2)
			{
				this.teacher2Container.SetActive(true);
				this.teacher2Skill.gameObject.SetActive(true);
				this.teacher2SkillLabel.gameObject.SetActive(true);

				teacher2Name.text = teacherName;
				teacher2Image.spriteName = "PopupMissionBriefing" + teacher.Key + "Picture";
				teacher2Skill.text = skillName;
				teacher2SkillLabel.text = teaseSkill;
			}
			else
			{
				Debug.Log("The mission briefing can only handle two teachers!");
			}
		}

		// The popup is made visible only after all its texts and containers are set.
		base.gameObject.SetActive(true);

		// Modify popup if we are inside a tutorial
		if (Singleton<TutorialManager>.Instance.IsInTutorial())
		{
			Singleton<TutorialManager>.Instance.SetActionDone(Config.Tutorial.actionNames.TutorialMissionBriefingOpened);
			// In the tutorial the popup is moved by SetPosition after the frame ends; outside it
			// the position is left alone.
			StartCoroutine(this.SetPosition(new Vector3(140.0f, 0.0f, 0.0f)));
		}
	}

	/**
	 * Show the declined and accepted buttons when we look at a sticky note
	 */
	public void ShowButtons()
	{
		this.declineButton.SetActive(true);
		this.acceptButton.SetActive(true);
	}

	/**
	 * Reject the mission and close the popup
	 */
	public void Declined()
	{
		// Outside the tutorial declining always closes the popup. Inside it, only steps 4_6_2 and
		// 5_1_1 allow it, and at any other step the click does nothing.
		if (!Singleton<TutorialManager>.Instance.IsInTutorial() || (Singleton<TutorialManager>.Instance.IsInTutorial() && Singleton<TutorialManager>.Instance.IsStep("4_6_2")) || (Singleton<TutorialManager>.Instance.IsInTutorial() && Singleton<TutorialManager>.Instance.IsStep("5_1_1")))
		{
			Singleton<PopupManager>.Instance.Close(true);
			MasterAudio.FireCustomEvent("Click");
		}
	}

	/**
	 * Start the mission and load start the classroom
	 */
	public void Accepted()
	{
		// At step 1_2_6 the tutorial action is marked done before the checks below and the scene
		// load.
		if (Singleton<TutorialManager>.Instance.IsInTutorial() && Singleton<TutorialManager>.Instance.IsStep("1_2_6"))
		{
			Singleton<TutorialManager>.Instance.SetActionDone(Config.Tutorial.actionNames.TutorialMission04Started);
		}

		if (!Singleton<TutorialManager>.Instance.IsInTutorial() || (Singleton<TutorialManager>.Instance.IsInTutorial() && Singleton<TutorialManager>.Instance.IsStep("1_2_6")))
		{
			Singleton<TutorialManager>.Instance.SetContinueButtonVisible(false);

			// The map script's singleton is used only when a HighschoolMapScript object exists, so
			// nothing is called on it in a scene without one.
			if (FindObjectOfType(typeof(HighschoolMapScript)))
			{
				Singleton<HighschoolMapScript>.Instance.DestroyTutorialJanitor();
			}

			// All popups are reset before the mission starts loading.
			Singleton<PopupManager>.Instance.Reset();
			MasterAudio.FireCustomEvent("Click");
			LoadMission();
		}
	}

	/**
	 * Load the mission by setting the mission storage and loading the classroom
	 */
	public void LoadMission()
	{
		// The mission has to be set on the game manager before the classroom scene load begins.
		Singleton<GameManager>.Instance.SetMissionStorage(this.missionStorage);

		if (this.replayMission)
		{
			ProgressStorage.Instance.SetReplayUuid(this.missionStorage.GetUuid());
		}

		Singleton<LoadingScreenManager>.Instance.Load(Config.Scene.classroom, string.Empty);
	}

	/**
	 * Reset the popup and enabled/disabled values for next usage
	 */
	public void Reset()
	{
		// Turns off every optional container and label that Initialize may have enabled. The
		// accept and decline buttons from ShowButtons are not turned off here.
		base.gameObject.SetActive(false);
		this.teacher2Container.SetActive(false);
		this.teacher2Skill.gameObject.SetActive(false);
		this.teacher2SkillLabel.gameObject.SetActive(false);
		this.teachersPetContainer.SetActive(false);
		this.teachersPetBottomContainer.SetActive(false);
		this.postItBottomContainer.SetActive(false);
		this.postItContainer.SetActive(false);
	}

	/**
	 * Close the popup and enable the banner again if we are on the highschool map
	 */
	public void Close()
	{
		// Pairs with the banner disabled in Initialize; it comes back only when the current scene
		// is the high school map.
		if (Helper.GetCurrentScene() == Config.Scene.uuids.HighschoolMap)
		{
			Singleton<AATKitManager>.Instance.EnableBanner(Config.App.AATKitPlacement.HighschoolMap, AATKitBinding.BannerAlignment.TopCenter);
		}
	}

	/**
	 * Set the position of the popup since it appears ugly if we are in UITutorial instance
	 *
	 * @param Vector3
	 */
	private System.Collections.IEnumerator SetPosition(Vector3 position)
	{
		// Runs once the rest of the frame is done, after Initialize has activated the popup. All
		// three components of the given vector overwrite the current local position, so the result
		// equals the vector.
		yield return new WaitForEndOfFrame();

		Vector3 currentPosition = this.gameObject.transform.localPosition;

		currentPosition.x = position.x;
		currentPosition.y = position.y;
		currentPosition.z = position.z;

		this.gameObject.transform.localPosition = currentPosition;
	}
}
