/*
 * Lets the player drag the skill on this panel onto a skill slot of the current card. A touch down
 * on this panel's collider starts a drag and fetches the current card from the selection
 * container. Once the pointer has moved far enough, Update moves a ghost sprite with it,
 * highlights the card's slots and tracks the slot under the pointer. Touch up hides the ghost,
 * puts the skill into the tracked slot and clears the highlights. All of this happens only while
 * touch input is in the SkillSelection state.
 */
using UnityEngine;

public class SkillSelectionDragScript : CCMonoBehaviour
{
	private bool isTouchDown;
	private Vector3 mousePositionClicked;
	public UISprite dragSkillSelectionGhost;
	
	private SkillSlotScript dragTarget;
	private SkillPanelScript mySkillPanelScript;
	private SkillSelectionCardScript currentCardScript;
	
	public SkillSelectionContainerScript skillSelectionContainerScript;
	
	// Use this for initialization
	void Start ()
	{
		mySkillPanelScript = GetComponent<SkillPanelScript>();
		
		// These handlers live on the shared TouchManager; OnDestroy removes them so a destroyed
		// panel is no longer called.
		Singleton<TouchManager>.Instance.OnTouchDown += OnTouchDown;
		Singleton<TouchManager>.Instance.OnTouchUp += OnTouchUp;
	}
	
	void Update()
	{
		// The panel must hold a skill and be active, so unlearned panels cannot be dragged.
		if(isTouchDown && Singleton<TouchStateManager>.Instance.IsCurrentState(TouchStateManager.states.SkillSelection) &&
		IsRealDragging() && mySkillPanelScript.GetSkillUuid() != Config.Skills.uuids.None && mySkillPanelScript.GetPanelStatus())
		{
			ProcessDragging();
		}
	}
	
	private void OnTouchDown(int instanceId)
	{
		RaycastHit hit;
		Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		
		if(Physics.Raycast(ray, out hit, Mathf.Infinity, Config.Layer.uiPopup))
		{
			// Every panel receives each touch event, so only the panel whose own collider was hit
			// starts a drag.
			if(hit.collider.gameObject.GetInstanceID() == gameObject.GetInstanceID())
			{
				if(Singleton<TouchStateManager>.Instance.IsCurrentState(TouchStateManager.states.SkillSelection) && mySkillPanelScript.GetSkillUuid() != Config.Skills.uuids.None)
				{
					MasterAudio.FireCustomEvent("Drag");
					
					isTouchDown = true;
					mousePositionClicked = Input.mousePosition;
					
					currentCardScript = skillSelectionContainerScript.GetCurrentCardScript();
				}
			}
		}
	}
	
	public void TriggerOnTouchDown()
	{
		if(mySkillPanelScript.GetSkillUuid() != Config.Skills.uuids.None)
			OnTouchDown(collider.GetInstanceID());
	}
	
	private void OnTouchUp()
	{
		if(Singleton<TouchStateManager>.Instance.IsCurrentState(TouchStateManager.states.SkillSelection) && isTouchDown)
		{	
			dragSkillSelectionGhost.gameObject.SetActive(false);
			
			if(dragTarget != null)
			{
				MasterAudio.FireCustomEvent("Drop");
				
				// SetSkillToSlot clears the same skill from the card's other slots and saves the
				// set.
				dragTarget.SetSkillToSlot(mySkillPanelScript.GetSkillUuid());
				dragTarget = null;
			}
			
			if(currentCardScript != null)
			{
				currentCardScript.HighlightSlots(false);
			}
			
			isTouchDown = false;
		}
	}
	
	private void ProcessDragging()
	{
		RaycastHit hit;
		Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);

		RenderSkillGhost();
		
		if(Physics.Raycast(ray, out hit, Mathf.Infinity, Config.Layer.uiPopup))
		{			
			if(currentCardScript != null)
			{
				currentCardScript.HighlightSlots(true);
			}
			
			if(hit.collider.gameObject.tag == "SkillSelection")
			{
				// A new target is taken and highlighted only when the slot under the pointer
				// changes.
				if(dragTarget == null || dragTarget.gameObject.GetInstanceID() != hit.collider.gameObject.GetInstanceID())
				{
					dragTarget = hit.collider.GetComponent<SkillSlotScript>();
					dragTarget.HighlightSlot(true);
				}
			}
			else
			{
				// Leaving the slots drops the target, so releasing there assigns nothing.
				if(dragTarget != null)
					dragTarget = null;
			}
		}
		else
		{
			dragTarget = null;
		}
	}
	
	private void RenderSkillGhost()
	{
		if(!dragSkillSelectionGhost.gameObject.activeSelf)
			dragSkillSelectionGhost.gameObject.SetActive(true);
		
		dragSkillSelectionGhost.transform.position = Camera.main.ScreenToWorldPoint(Input.mousePosition);
	}
	
	private bool IsRealDragging()
	{
		Vector3 overallDeltaMove = Input.mousePosition - mousePositionClicked;
		
		// Movement is measured in percent of the screen; Screen.width / 100 is integer division,
		// so on a 1920-pixel-wide screen one percent is 19 pixels, and a 19-pixel horizontal move
		// counts as a drag.
		float overallDeltaPercentX = (Mathf.Abs(overallDeltaMove.x) / (Screen.width / 100));
		float overallDeltaPercentY = (Mathf.Abs(overallDeltaMove.y) / (Screen.height / 100));
		
		if(overallDeltaPercentX >= 1f || overallDeltaPercentY >= 1f)
		{
			return true;
		}
		
		return false;
	}
	
	void OnDestroy()
	{
		try
		{
			// A UnityException raised while reaching the TouchManager during teardown is ignored.
			Singleton<TouchManager>.Instance.OnTouchDown -= OnTouchDown;
			Singleton<TouchManager>.Instance.OnTouchUp -= OnTouchUp;
		}
		catch(UnityException)
		{
		}
	}
}
