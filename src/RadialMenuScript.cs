/*
 * Opens the classroom radial menu when a character is tapped. A touch down on the character's
 * collider records the screen position and time, and the next touch up opens the menu only if it
 * comes within the time threshold and the pointer has barely moved. Both handlers subscribe to
 * TouchManager in Awake and unsubscribe in OnDestroy. The character must be free to act (not
 * moving, detected or blocked) at both ends of the tap.
 */
using UnityEngine;

public class RadialMenuScript : CCMonoBehaviour
{
	private CharacterMainController characterMainController;
	private float touchDownTime;
	/// <summary>
	/// When set, the next touch down that passes the pause and tutorial checks is not recorded.
	/// That touch clears the flag whether or not it hit this character.
	/// </summary>
	private bool ignoreNextTouchDown = false;
	
	//the position where the touch inside the game down occurs
	private Vector3 touchDownPosition;
	
	/// <summary>
	/// The longest time, in seconds, between touch down and touch up that still counts as a tap.
	/// </summary>
	private float touchDownThreshold = 0.5f;
	
	void Awake() {
		this.characterMainController = this.GetComponent<CharacterMainController>();
		Singleton<TouchManager>.Instance.OnTouchDown += new TouchManager.TouchDown(this.OnTouchDown);
		Singleton<TouchManager>.Instance.OnTouchUp += new TouchManager.TouchUp(this.OnTouchUp);
	}
	
	public void IgnoreNextTouchDown() {
		this.ignoreNextTouchDown = true;
	}
	
	/// <summary>
	/// Raises the touch down event.
	/// </summary>
	private void OnTouchDown(int instanceId)
	{       
		if (!Singleton<GameManager>.Instance.IsPaused())
		{
			// Outside a tutorial every touch goes on. Inside one, this character's action must be
			// allowed and the tutorial must be at one of the listed steps.
			if (!Singleton<TutorialManager>.Instance.IsInTutorial() ||
				(Singleton<TutorialManager>.Instance.IsInTutorial()
					&& Singleton<TutorialManager>.Instance.IsActionAllowed(this.name)
					&& (
						Singleton<TutorialManager>.Instance.IsStep("1_4_1"))
				|| (Singleton<TutorialManager>.Instance.IsInTutorial()
					&& Singleton<TutorialManager>.Instance.IsActionAllowed(this.name)
					&& (Singleton<TutorialManager>.Instance.IsStep("2_1_10"))
				|| (Singleton<TutorialManager>.Instance.IsInTutorial()
					&& Singleton<TutorialManager>.Instance.IsActionAllowed(this.name)
					&& (Singleton<TutorialManager>.Instance.IsStep("3_2_2"))
				|| (Singleton<TutorialManager>.Instance.IsInTutorial()
					&& Singleton<TutorialManager>.Instance.IsActionAllowed(this.name)
					&& (Singleton<TutorialManager>.Instance.IsStep("4_2_6"))      
				|| (Singleton<TutorialManager>.Instance.IsInTutorial()
					&& Singleton<TutorialManager>.Instance.IsActionAllowed(this.name)
					&& (Singleton<TutorialManager>.Instance.IsStep("5_2_1"))))))))
			{
				if (!this.ignoreNextTouchDown
					&& this.collider.GetInstanceID() == instanceId
					&& Singleton<TouchStateManager>.Instance.IsIdle()
					&& !this.characterMainController.IsMoving()
					&& !this.characterMainController.IsDetected()
					&& !this.characterMainController.GetCharacterStatusScript().HasStatus(CharacterStatusScript.status.DistributionMember)
					&& !this.characterMainController.GetCharacterStatusScript().HasStatus(CharacterStatusScript.status.Timer)
					&& !this.characterMainController.IsBlocked())
				{
					this.touchDownPosition = Input.mousePosition;
					// A nonzero touchDownTime marks a pending tap for OnTouchUp, which sets it
					// back to zero on each touch up.
					this.touchDownTime = Singleton<TimeManager>.Instance.GetTime(false);
				}
				this.ignoreNextTouchDown = false;
			}
		}
	}
	
	/// <summary>
	/// Raises the touch up event.
	/// </summary>
	private void OnTouchUp()
	{
		if (!Singleton<GameManager>.Instance.IsPaused()
			&& this.touchDownTime > 0)
		{
			Vector3 delta = Camera.main.ScreenToWorldPoint(this.touchDownPosition) - Camera.main.ScreenToWorldPoint(Input.mousePosition);
			// The world-space movement is divided by one hundredth of the screen size, using
			// integer division. For a width of 1920 the divisor is 19, so an x movement of up to
			// 19 units passes the limit of 1. screenSizeDeltaY is built from x and the width, and
			// screenSizeDeltaX from y and the height.
			float screenSizeDeltaY = Mathf.Abs(delta.x) / (Screen.width / 100);
			float screenSizeDeltaX = Mathf.Abs(delta.y) / (Screen.height / 100);
			if (Singleton<TouchStateManager>.Instance.IsIdle()
				&& !this.characterMainController.IsMoving()
				&& !this.characterMainController.IsDetected()
				&& Singleton<TimeManager>.Instance.GetTime(false) - this.touchDownTime <= this.touchDownThreshold
				&& screenSizeDeltaY <= 1
				&& screenSizeDeltaX <= 1
				&& !this.characterMainController.IsBlocked()
				)
			{
				this.OpenRadialMenu();
			}
			this.touchDownTime = 0;
		}
	}
	
	private void OpenRadialMenu() {
		CharacterStorage storage = Singleton<StorageManager>.Instance.GetCharacterStorage(this.characterMainController.GetUuid());
		System.Collections.Generic.List<Config.Skills.uuids> newSkills = storage.GetSkillSet();
		
		Singleton<ClassroomManager>.Instance.radialMenu.SetSkillSet(newSkills, this.characterMainController);
		
		Vector3 characterPosition = this.characterMainController.gameObject.transform.position;
		BoxCollider characterCollider = (BoxCollider) this.characterMainController.gameObject.collider;
		// The menu anchor is raised above the character's world position by the collider height
		// times 1/360.
		characterPosition.y += characterCollider.size.y * (1/360f);
		
		Singleton<ClassroomManager>.Instance.radialMenu.Open(characterPosition, this.characterMainController.GetPositionScript().GetMapTileScript());
		MasterAudio.FireCustomEvent("OpenRadialMenu");
	}
	
	public void CloseRadialMenu()
	{
		Singleton<ClassroomManager>.Instance.radialMenu.Close(this.characterMainController);
	}
	
	private void OnDestroy()
	{
		// Wrapping the unsubscription in try lets destruction go on if accessing TouchManager
		// throws a UnityException.
		try
		{
			Singleton<TouchManager>.Instance.OnTouchDown -= new TouchManager.TouchDown(this.OnTouchDown);
			Singleton<TouchManager>.Instance.OnTouchUp -= new TouchManager.TouchUp(this.OnTouchUp);
		}
		catch (UnityException e)
		{
			//no event attached
		}
	}
}
