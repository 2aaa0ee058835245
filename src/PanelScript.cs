/*
 * Plays one comic cutscene panel. StartPanel shows the panel by fade, slide or pop. AnimationEnd
 * then shows panel elements one at a time, each held for its timeToStay. Update drives both the
 * per-frame animation and the element timer. A cutscene touch skips a running animation or else
 * advances to the next element. After the last element, or after the delay of a panel without
 * elements, the panel reports PanelFinished and stops reacting to touches.
 */
using System.Collections.Generic;

using UnityEngine;

public class PanelScript : CCMonoBehaviour
{
	public List<PanelElementScript> panelElementList;

	public bool panelElementsPermanent = true;

	public Config.Cutscenes.panelAction panelAction;

	private Vector3 moveDirection = Vector3.zero;

	/// <summary>
	/// Index of the element currently shown. It starts at 0, and AnimationEnd shows that first
	/// element.
	/// </summary>
	private int currentElementIndex;

	/// <summary>
	/// TimeManager time at which Update advances to the next element. Zero means no timer is
	/// running.
	/// </summary>
	private float endOfDelay;

	private UITexture texture;

	private bool isInAnimation;

	private Vector3 targetPosition;

	private Vector3 targetPositionDelta;

	/// <summary>
	/// Set once the panel has reported PanelFinished. Touches are ignored from then on.
	/// </summary>
	private bool panelFinished;

	private void Start()
	{
		this.texture = this.gameObject.GetComponent<UITexture>();
	}

	private void Awake()
	{
		Singleton<ComicCutsceneManager>.Instance.OnTouchDownCutscene += this.OnTouchDownCutscene;
	}

	public void StartPanel()
	{
		this.PlayPanelAnimation();
	}

	public void HidePanelElemnts()
	{
		for (int i = 0; i < this.panelElementList.Count; i++)
		{
			this.panelElementList[i].SetVisibleStatus(false);
		}
	}

	private void Update()
	{
		// The timer fires on the first frame after its deadline, and NextPanelElement then sets a
		// new deadline or clears it to zero.
		if (this.endOfDelay > 0f && this.endOfDelay < Singleton<TimeManager>.Instance.GetTime())
		{
			this.NextPanelElement();
		}
		if (this.isInAnimation)
		{
			if (this.panelAction == Config.Cutscenes.panelAction.FadeIn)
			{
				this.AnimationFadeIn();
			}
			if (this.panelAction == Config.Cutscenes.panelAction.MovingTopToBottom || this.panelAction == Config.Cutscenes.panelAction.MovingBottomToTop || this.panelAction == Config.Cutscenes.panelAction.MovingLeftToRight || this.panelAction == Config.Cutscenes.panelAction.MovingRightToLeft)
			{
				this.AnimationMoving();
			}
		}
	}

	private void OnTouchDownCutscene()
	{
		if (!this.panelFinished)
		{
			if (this.isInAnimation)
			{
				this.SkipPanelAnimation();
			}
			else
			{
				this.NextPanelElement();
			}
		}
	}

	public void NextPanelElement()
	{
		// A panel with no elements finishes on its first advance.
		if (this.panelElementList.Count > 0)
		{
			if (this.currentElementIndex < this.panelElementList.Count - 1)
			{
				// A non-permanent element is hidden when the next one appears, while permanent
				// elements stay visible.
				if (!this.panelElementList[this.currentElementIndex].permanent)
				{
					this.panelElementList[this.currentElementIndex].SetVisibleStatus(false);
				}
				this.currentElementIndex++;
				this.panelElementList[this.currentElementIndex].SetVisibleStatus(true);
				this.endOfDelay = this.panelElementList[this.currentElementIndex].timeToStay + Singleton<TimeManager>.Instance.GetTime();
			}
			else
			{
				// On the last element, the panel finishes instead of moving the index past the
				// end.
				if (!this.panelElementList[this.currentElementIndex].permanent)
				{
					this.panelElementList[this.currentElementIndex].SetVisibleStatus(false);
				}
				Singleton<ComicCutsceneManager>.Instance.CutSceneStatusUpdate(ComicCutsceneManager.panelStatus.PanelFinished);
				this.panelFinished = true;
				this.endOfDelay = 0f;
			}
		}
		else
		{
			Singleton<ComicCutsceneManager>.Instance.CutSceneStatusUpdate(ComicCutsceneManager.panelStatus.PanelFinished);
			this.panelFinished = true;
			this.endOfDelay = 0f;
		}
	}

	public void SetVisibleStatus(bool status)
	{
		this.gameObject.SetActive(status);
	}

	private void PlayPanelAnimation()
	{
		// The panel's placed position is the target. Moving animations start offset from it and
		// slide back to it.
		this.targetPosition = this.gameObject.transform.localPosition;
		if (this.panelAction == Config.Cutscenes.panelAction.FadeIn)
		{
			if (this.texture == null)
			{
				this.texture = this.gameObject.GetComponent<UITexture>();
			}
			Color color = this.texture.color;
			color.a = 0f;
			this.texture.color = color;
			this.SetVisibleStatus(true);
			this.isInAnimation = true;
		}
		if (this.panelAction == Config.Cutscenes.panelAction.MovingTopToBottom || this.panelAction == Config.Cutscenes.panelAction.MovingBottomToTop || this.panelAction == Config.Cutscenes.panelAction.MovingLeftToRight || this.panelAction == Config.Cutscenes.panelAction.MovingRightToLeft)
		{
			this.PrepareMoveAnimation();
			this.SetVisibleStatus(true);
			this.isInAnimation = true;
		}
		// Pop shows the panel at once and goes straight to the element timer without any
		// animation.
		if (this.panelAction == Config.Cutscenes.panelAction.Pop)
		{
			this.SetVisibleStatus(true);
			this.AnimationEnd();
		}
	}

	/// <summary>
	/// Skipping jumps straight to the final state, full alpha or the target position, then runs
	/// AnimationEnd as a finished animation would.
	/// </summary>
	private void SkipPanelAnimation()
	{
		this.isInAnimation = false;
		if (this.panelAction == Config.Cutscenes.panelAction.FadeIn)
		{
			Color color = this.texture.color;
			color.a = 1f;
			this.texture.color = color;
			this.AnimationEnd();
		}
		if (this.panelAction == Config.Cutscenes.panelAction.MovingTopToBottom || this.panelAction == Config.Cutscenes.panelAction.MovingBottomToTop || this.panelAction == Config.Cutscenes.panelAction.MovingLeftToRight || this.panelAction == Config.Cutscenes.panelAction.MovingRightToLeft)
		{
			this.gameObject.transform.localPosition = this.targetPosition;
			this.AnimationEnd();
		}
	}

	private void PrepareMoveAnimation()
	{
		if (this.texture == null)
		{
			this.texture = this.gameObject.GetComponent<UITexture>();
		}
		// Start one texture size plus 50 units off target on the side the panel comes from. For
		// example, a 200 high panel moving top to bottom starts 250 units above its target.
		Vector3 localPosition = this.targetPosition;
		if (this.panelAction == Config.Cutscenes.panelAction.MovingTopToBottom)
		{
			localPosition.y += (float)(this.texture.height + 50);
		}
		if (this.panelAction == Config.Cutscenes.panelAction.MovingBottomToTop)
		{
			localPosition.y -= (float)(this.texture.height + 50);
		}
		if (this.panelAction == Config.Cutscenes.panelAction.MovingLeftToRight)
		{
			localPosition.x -= (float)(this.texture.width + 50);
		}
		if (this.panelAction == Config.Cutscenes.panelAction.MovingRightToLeft)
		{
			localPosition.x += (float)(this.texture.width + 50);
		}
		this.gameObject.transform.localPosition = localPosition;
	}

	private void AnimationFadeIn()
	{
		Color color = this.texture.color;
		// Alpha rises by fadInAlphaSteps each frame. AnimationEnd runs on the first frame that
		// finds alpha at or above 1.
		if (color.a < 1f)
		{
			color.a += Config.Cutscenes.fadInAlphaSteps;
			this.texture.color = color;
		}
		else
		{
			this.AnimationEnd();
		}
	}

	private void AnimationMoving()
	{
		this.targetPositionDelta = this.targetPosition - this.gameObject.transform.localPosition;
		// Within 10 units of the target (squared distance below 100), the move ends and
		// AnimationEnd snaps the panel onto the target.
		if (this.targetPositionDelta.sqrMagnitude < 100f)
		{
			this.AnimationEnd();
		}
		else
		{
			this.moveDirection = this.targetPositionDelta.normalized * Config.Cutscenes.panelMoveSpeed;
			// Moves toward the target at panelMoveSpeed, scaled by the frame's delta time.
			this.transform.Translate(this.moveDirection * Singleton<TimeManager>.Instance.GetDeltaTime(), Space.World);
		}
	}

	/// <summary>
	/// Ends any animation and starts the element timer for the current element. A panel without
	/// elements waits 3 seconds before NextPanelElement finishes it.
	/// </summary>
	private void AnimationEnd()
	{
		this.isInAnimation = false;
		this.transform.localPosition = this.targetPosition;
		if (this.panelElementList.Count > 0)
		{
			this.panelElementList[this.currentElementIndex].SetVisibleStatus(true);
			this.endOfDelay = this.panelElementList[this.currentElementIndex].timeToStay + Singleton<TimeManager>.Instance.GetTime();
		}
		else
		{
			this.endOfDelay = 3f + Singleton<TimeManager>.Instance.GetTime();
		}
	}
}
