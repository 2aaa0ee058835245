/*
 * Moves the card tray's pieces through its Animator: one raised character card, the skill node
 * sheet and the gadget card each fly to the middle or down, and the shared TouchStateManager state
 * follows them. Card taps come in through ClickOnCardAction and ClickOnGadgetCard, and both go
 * through PlayNodeSheetAnimation to switch between SkillSelection and CheaterPlacement.
 * currentMiddleCardName and currentActiveCardScript are always changed together, and a character
 * card's data is saved through SaveSkillData whenever that card is lowered.
 */
using UnityEngine;
using System.Collections.Generic;

public class CardContainerScript : CCMonoBehaviour
{
	/// <summary>
	/// Trigger names are built as "flyMiddle" or "flyDown" plus a member name, so each name needs
	/// matching animator triggers; None means no character card is raised.
	/// </summary>
	public enum cardActionName
	{
		Janitor,
		Nerd,
		Jock,
		Cheerleader,
		Skillselection,
		None
	}
	
	cardActionName currentMiddleCardName = cardActionName.None;
	bool gadgetSelectionMiddle = false;
	SkillSelectionCardScript currentActiveCardScript;
	
	public List<SkillSelectionCardScript> skillCardScriptList;
	public GameObject skillCardTutorialPrefab;
	public GameObject skillSlotTutorialPrefab;
	
	Animator animator;
	
	
	void Awake()
	{
		animator = GetComponent<Animator>();
		
		// Disable GadgetCardsContainer if in tutorial and the first mission will be played.
		if (Singleton<TutorialManager>.Instance.IsInTutorial() && TutorialStorage.Instance.GetMissionNumber() == 1)
			cachedGameObject.SetActive(false);
	}
	
	
	/// <summary>
	/// Acts only in the three selection states and only for a card that is not already raised.
	/// Example: with Nerd up, tapping Jock fires flyDownNerd, saves the Nerd card, then fires
	/// flyMiddleJock; with nothing up, the node sheet is raised first, which sets SkillSelection.
	/// </summary>
	public void ClickOnCardAction(cardActionName actionName, SkillSelectionCardScript cardScript)
	{
		if (Singleton<TouchStateManager>.Instance.IsCurrentState(TouchStateManager.states.CheaterPlacement) || 
			Singleton<TouchStateManager>.Instance.IsCurrentState(TouchStateManager.states.SkillSelection) || 
			Singleton<TouchStateManager>.Instance.IsCurrentState(TouchStateManager.states.GadgetSelection))
		{
			if (actionName != currentMiddleCardName)
			{
				if (currentMiddleCardName != cardActionName.None)
				{
					animator.SetTrigger("flyDown" + currentMiddleCardName.ToString());
					currentActiveCardScript.SaveSkillData();
				}
				else
				{
					PlayNodeSheetAnimation(true);
				}
				
				animator.SetTrigger("flyMiddle" + actionName.ToString());
				currentMiddleCardName = actionName;
				currentActiveCardScript = cardScript;
			}
		}
	}
	
	
	/// <summary>
	/// PlayNodeSheetAnimation passes false here so that its own SkillSelection state is not
	/// overwritten with CheaterPlacement.
	/// </summary>
	public void CloseGadgetSelection(bool resetTouchStateManager = true)
	{
		if (gadgetSelectionMiddle)
		{
			gadgetSelectionMiddle = false;
			animator.SetTrigger("flyDownGadget");
			
			if (resetTouchStateManager)
				Singleton<TouchStateManager>.Instance.SetState(TouchStateManager.states.CheaterPlacement);
		}
	}
	
	
	/// <summary>
	/// Lowering the node sheet sets CheaterPlacement and saves any raised character card, so
	/// GadgetSelection has to be set after that call.
	/// </summary>
	public void ClickOnGadgetCard()
	{
		if (!gadgetSelectionMiddle)
		{
			if (Singleton<TouchStateManager>.Instance.IsCurrentState(TouchStateManager.states.SkillSelection))
				PlayNodeSheetAnimation(false);
			
			Singleton<TouchStateManager>.Instance.SetState(TouchStateManager.states.GadgetSelection);
			gadgetSelectionMiddle = true;
			animator.SetTrigger("flyMiddleGadget");
		}
	}
	
	
	/// <summary>
	/// Does nothing outside the three selection states. Passing true also lowers the gadget card;
	/// passing false lowers, saves and clears any raised character card.
	/// </summary>
	public void PlayNodeSheetAnimation(bool status)
	{
		if (Singleton<TouchStateManager>.Instance.IsCurrentState(TouchStateManager.states.CheaterPlacement) || 
			Singleton<TouchStateManager>.Instance.IsCurrentState(TouchStateManager.states.SkillSelection) || 
			Singleton<TouchStateManager>.Instance.IsCurrentState(TouchStateManager.states.GadgetSelection))
		{
			if (status)
			{
				animator.SetTrigger("flyMiddle" + cardActionName.Skillselection.ToString());
				Singleton<TouchStateManager>.Instance.SetState(TouchStateManager.states.SkillSelection);
				CloseGadgetSelection(false);
			}
			else
			{
				animator.SetTrigger("flyDown" + cardActionName.Skillselection.ToString());
				
				if (currentMiddleCardName != cardActionName.None)
				{
					animator.SetTrigger("flyDown" + currentMiddleCardName.ToString());
					currentMiddleCardName = cardActionName.None;
					currentActiveCardScript.SaveSkillData();
					currentActiveCardScript = null;
				}
				
				Singleton<TouchStateManager>.Instance.SetState(TouchStateManager.states.CheaterPlacement);
			}
		}
	}
	
	
	/// <summary>
	/// With moveInAnimation, a raised character card is also lowered together with the node sheet.
	/// </summary>
	public void SetAllCardsStatus(bool status, bool moveInAnimation = false)
	{
		for (int i = 0; i < skillCardScriptList.Count; i++)
			skillCardScriptList[i].SetCardStatus(status);
		
		if (moveInAnimation && currentMiddleCardName != cardActionName.None)
			PlayNodeSheetAnimation(false);
	}
	
	
	public void SetCardStatus(cardActionName cardName, bool status)
	{
		for (int i = 0; i < skillCardScriptList.Count; i++)
		{
			if (cardName == skillCardScriptList[i].GetCardName())
				skillCardScriptList[i].SetCardStatus(status);
		}
	}
	
	
	/// <summary>
	/// The uuid's name must match a cardActionName member for Parse.StringToEnum to map it. Each
	/// matching card is enabled and gets one tutorial marker on itself and one on its skill slot.
	/// </summary>
	public void SetTutorialTags(Config.Character.uuids character)
	{
		cardActionName cardName = Parse.StringToEnum<cardActionName>(character.ToString());
		for (int i = 0; i < skillCardScriptList.Count; i++)
		{
			if (skillCardScriptList[i].GetCardName() == cardName)
			{
				skillCardScriptList[i].SetCardStatus(true);
				GameObject skillCardTutorial = (GameObject)Instantiate(skillCardTutorialPrefab);
				GameObject skillSlotTutorial = (GameObject)Instantiate(skillSlotTutorialPrefab);
				skillCardTutorial.transform.parent = skillCardScriptList[i].transform;
				skillSlotTutorial.transform.parent = skillCardScriptList[i].skillSlotTutorial.transform;
				// Setting transform.parent keeps world scale, so local scale is reset to one
				// afterwards.
				skillCardTutorial.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
				skillSlotTutorial.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
			}
		}
	}
}
