/*
 * Runs one character through an in-game cutscene. The cutscene manager calls SetNextAction to
 * start a walk or a talk. Update then steps the walk along waypoints and ends a talk after its
 * time. SetStatus reports ActionDone back to the manager. Talk texts and effects are parallel
 * lists read at currentTalkIndex: the first talk uses index 0, and each later talk moves one step
 * on.
 */
using System.Collections.Generic;

using UnityEngine;

public class IngameCutsceneCharacterScript : CCMonoBehaviour
{
	public UILabel speachBubbleLabel;

	private WaypointScript waypointScript;

	private PositionScript positionScript;

	private AnimationScript animationScript;

	private UITexture speachBubbleBackground;

	private Config.Cutscenes.ingameCutsceneActions currentAction;

	private bool isMoving;

	private bool isTalking;

	/// <summary>
	/// Shared index into talkList and effectList. It only ever grows within a cutscene.
	/// </summary>
	private int currentTalkIndex;

	/// <summary>
	/// TimeManager time at which the current speech bubble closes.
	/// </summary>
	private float endOfTalking;

	private List<string> talkList;

	private List<string> effectList;

	private string[] typeWriterText;

	/// <summary>
	/// Keeps the first talk at index 0 instead of incrementing first.
	/// </summary>
	private bool firstTalk = true;

	public enum characterStatus
	{
		walkTargetReached,
		talkFinished
	}

	private void Awake()
	{
		this.waypointScript = base.GetComponent<WaypointScript>();
		this.animationScript = base.GetComponent<AnimationScript>();
		this.positionScript = base.GetComponent<PositionScript>();
		// The bubble background is the UITexture on the label's parent. That parent object is also
		// what gets shown and hidden as the bubble.
		this.speachBubbleBackground = this.speachBubbleLabel.gameObject.transform.parent.gameObject.GetComponent<UITexture>();
	}

	private void Update()
	{
		if (!Singleton<GameManager>.Instance.IsPaused())
		{
			if (this.isMoving)
			{
				this.waypointScript.WayPointWalk();
			}
			// A talk ends on the first unpaused frame whose time reaches endOfTalking.
			// StopCurrentAction hides the bubble, and then the manager is told the action is done.
			if (this.isTalking && this.endOfTalking <= Singleton<TimeManager>.Instance.GetTime())
			{
				this.endOfTalking = 0f;
				this.StopCurrentAction();
				this.SetStatus(IngameCutsceneCharacterScript.characterStatus.talkFinished);
			}
		}
	}

	public void SetTalkList(List<string> textList)
	{
		this.talkList = textList;
	}

	public void SetEffectList(List<string> effectList)
	{
		this.effectList = effectList;
	}

	public void SetNextAction(Config.Cutscenes.ingameCutsceneActions action)
	{
		this.currentAction = action;
		if (action == Config.Cutscenes.ingameCutsceneActions.talk)
		{
			// For example, talks one, two and three use indices 0, 1 and 2. Both lists therefore
			// need at least as many entries as the cutscene has talk actions.
			if (!this.firstTalk)
			{
				this.currentTalkIndex++;
			}
			else
			{
				this.firstTalk = false;
			}
			this.PrepareTextData();
			this.speachBubbleLabel.gameObject.transform.parent.gameObject.SetActive(true);
			this.SetZIndexOfSpeachBubble();
			// The entry "None" means no animation. Any other entry must parse to an animation
			// prefix.
			if (this.effectList[this.currentTalkIndex] != "None")
			{
				Config.Animation.prefix prefix = Parse.StringToEnum<Config.Animation.prefix>(this.effectList[this.currentTalkIndex]);
				this.animationScript.SetAnimation(prefix, 0f, null);
			}
			this.isTalking = true;
			// Each line stays up for 5 seconds of TimeManager time.
			this.endOfTalking = Singleton<TimeManager>.Instance.GetTime() + 5f;
		}
		if (action == Config.Cutscenes.ingameCutsceneActions.walk)
		{
			this.isMoving = true;
		}
	}

	/// <summary>
	/// The bubble's depth follows the character's z depth so it draws above the scene, with the
	/// label one above its background. For example, depth 10 gives 3011 for the background and 3012
	/// for the label.
	/// </summary>
	private void SetZIndexOfSpeachBubble()
	{
		int currentZIndexDepth = this.positionScript.GetCurrentZIndexDepth();
		this.speachBubbleBackground.depth = currentZIndexDepth + 3001;
		this.speachBubbleLabel.depth = currentZIndexDepth + 3002;
	}

	public void StopCurrentAction()
	{
		// Stopping a walk snaps the character onto the current waypoint and advances the index, so
		// the next walk starts toward the following waypoint.
		if (this.currentAction == Config.Cutscenes.ingameCutsceneActions.walk)
		{
			int currentWayPointIndex = this.waypointScript.GetCurrentWayPointIndex();
			this.positionScript.BeamToPosition(this.waypointScript.coordinateWaypointList[currentWayPointIndex], false, false);
			this.waypointScript.SetCurrentWayPointIndex(currentWayPointIndex + 1);
			this.animationScript.SetAnimation(Config.Animation.prefix.stand, 0f, null);
			this.isMoving = false;
		}
		if (this.currentAction == Config.Cutscenes.ingameCutsceneActions.talk)
		{
			this.speachBubbleLabel.gameObject.transform.parent.gameObject.SetActive(false);
			this.isTalking = false;
		}
	}

	/// <summary>
	/// Both outcomes clear their own flag and report the same ActionDone status to the cutscene
	/// manager.
	/// </summary>
	public void SetStatus(IngameCutsceneCharacterScript.characterStatus status)
	{
		if (status == IngameCutsceneCharacterScript.characterStatus.walkTargetReached)
		{
			this.isMoving = false;
			this.animationScript.SetAnimation(Config.Animation.prefix.stand, 0f, null);
			Singleton<IngameCutsceneManager>.Instance.SetStatus(IngameCutsceneManager.status.ActionDone);
		}
		if (status == IngameCutsceneCharacterScript.characterStatus.talkFinished)
		{
			this.isTalking = false;
			Singleton<IngameCutsceneManager>.Instance.SetStatus(IngameCutsceneManager.status.ActionDone);
		}
	}

	private void PrepareTextData()
	{
		// Lines are localized under the IngameCutscenes: key prefix.
		string text = Singleton<LanguageManager>.Instance.GetText("IngameCutscenes:" + this.talkList[this.currentTalkIndex]);
		this.speachBubbleLabel.text = text;
	}
}
