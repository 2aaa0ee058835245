/*
 * Map room button for a mission. HighschoolMapScript first greys rooms out with EnableRoom(false).
 * ActivateMission then attaches a MissionStorage, shows the room's icon, difficulty bar and
 * advanced badge, and re-enables the room. A click on an enabled room opens the mission briefing
 * and clears any stored highlight.
 */
using UnityEngine;

public class RoomMissionScript : RoomStorage
{
	public UISprite icon;

	public UISprite difficulty;

	public GameObject highlight;

	public GameObject advanced;

	private MissionStorage missionStorage;

	public UISprite roomSpot;

	/// <summary>
	/// While false, clicks are ignored. Only EnableRoom changes this flag.
	/// </summary>
	private bool enabled = true;

	private void Awake()
	{
		this.Initialize(this.uuid);
		this.roomSpot = base.GetComponent<UISprite>();
	}

	public void ActivateMission(MissionStorage missionStorage)
	{
		this.SetMissionStorage(missionStorage);
		this.EnableMission();
		this.EnableRoom(true);
	}

	private void SetMissionStorage(MissionStorage missionStorage)
	{
		this.missionStorage = missionStorage;
	}

	private void EnableMission()
	{
		base.gameObject.SetActive(true);
		this.icon.spriteName = "HighschoolMap" + this.uuid;
		// Each difficulty level fills a fifth of the bar. For example, difficulty 3 gives 0.6, and
		// difficulty 5 fills it completely.
		this.difficulty.fillAmount = 0.2f * (float)this.missionStorage.GetIntDifficulty();
		if (this.missionStorage.GetMissionType() == Config.Mission.types.Advanced)
		{
			this.advanced.SetActive(true);
		}
		else
		{
			this.advanced.SetActive(false);
		}
		if (base.IsHighlighted())
		{
			this.Highlight(true);
		}
	}

	private void OnClick()
	{
		if (this.enabled)
		{
			// Inside the tutorial, rooms respond only at step 1_1_4.
			if (!Singleton<TutorialManager>.Instance.IsInTutorial() || (Singleton<TutorialManager>.Instance.IsInTutorial() && Singleton<TutorialManager>.Instance.IsStep("1_1_4")))
			{
				MasterAudio.FireCustomEvent("CharacterClick");
				// The highlight is turned off and saved before the briefing opens, so it stays off
				// on later map visits.
				if (base.IsHighlighted())
				{
					this.Highlight(false);
					this.SetHighlight(false);
					this.SaveStorage();
				}
				Singleton<PopupManager>.Instance.OpenMissionBriefing(this.missionStorage, false);
			}
		}
	}

	private void Highlight(bool highlight)
	{
		if (highlight)
		{
			this.highlight.SetActive(true);
		}
		else
		{
			this.highlight.SetActive(false);
		}
	}

	public void EnableRoom(bool status)
	{
		this.difficulty.gameObject.SetActive(status);
		this.enabled = status;
		if (status)
		{
			this.roomSpot.color = Color.white;
			this.icon.color = Color.white;
		}
		else
		{
			this.roomSpot.color = Color.gray;
			this.icon.color = Color.gray;
		}
	}
}
