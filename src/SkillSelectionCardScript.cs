/*
 * A character card in the skill selection screen: it finds its character from the card's enum
 * name, tints itself white or grey, and keeps its skill slots in step with the character's stored
 * skill set. Clicking an active card notifies the card container, registers itself as the current
 * card with the selection container and has that container list the character's skills. Slots call
 * back into the card when they receive a skill: the card clears that skill from its other slots,
 * writes every slot's skill into character storage and reloads the list. Cards other than the Nerd
 * are active only in Advanced missions, and any card is inactive while the tutorial is at step
 * 5_1_1.
 */
using UnityEngine;
using System.Collections.Generic;

public class SkillSelectionCardScript : CCMonoBehaviour
{
	public CardContainerScript.cardActionName cardName = CardContainerScript.cardActionName.Cheerleader;
	public CardContainerScript containerScript;
	public SkillSelectionContainerScript skillSelectionContainerScript;
	public List<SkillSlotScript> skillSlotList;
	public JanitorCharacterController janitorController;
	
	public GameObject skillSlotTutorial;
	
	private Config.Character.uuids characterUuid;
	private CharacterStorage characterStorage;
	
	private UISprite cardSprite;
	
	private bool isActive;
	
	// Use this for initialization
	private void Start ()
	{
		// The character uuid comes from the card name's text, so this relies on that text being a
		// Config.Character.uuids name.
		characterUuid = Parse.StringToEnum<Config.Character.uuids>(cardName.ToString());
		characterStorage = StorageManager.Instance.GetCharacterStorage(characterUuid);
		cardSprite = GetComponent<UISprite>();
		
		if(characterUuid != Config.Character.uuids.Nerd)
		{
			// Non-Nerd cards need a mission storage whose type is Advanced, and even then stay
			// inactive during tutorial step 5_1_1.
			if(GameManager.Instance.GetMissionStorage() != null && GameManager.Instance.GetMissionStorage().GetMissionType() == Config.Mission.types.Advanced)
			{
				if(!TutorialManager.Instance.IsInTutorial() || (TutorialManager.Instance.IsInTutorial() && !TutorialManager.Instance.IsStep("5_1_1")))
				{
					SetCardStatus(true);
				}
				else
				{
					SetCardStatus(false);
				}
			}
			else
			{
				SetCardStatus(false);
			}
		}
		else if(!TutorialManager.Instance.IsInTutorial() || (TutorialManager.Instance.IsInTutorial() && !TutorialManager.Instance.IsStep("5_1_1")))
		{
			SetCardStatus(true);
		}
		else
		{
			SetCardStatus(false);
		}
	}
	
	public void ClickOnCard()
	{
		// An inactive card only plays the Denied sound.
		if(isActive)
		{
			containerScript.ClickOnCardAction(cardName, this);
			// Registering the card lets the drag scripts on the skill panels reach it through
			// GetCurrentCardScript.
			skillSelectionContainerScript.SetCardScript(this);
			
			LoadSkillList();
			
			if(TutorialManager.Instance.IsInTutorial())
			{
				TutorialManager.Instance.SetActionDone(Config.Tutorial.actionNames.TutorialCharCardOpened);
			}
		}
		else
		{
			MasterAudio.FireCustomEvent("Denied");
		}
	}
	
	public void LoadSkillList()
	{
		skillSelectionContainerScript.SetSkillList(characterUuid);
	}
	
	public void SetCardStatus(bool status)
	{
		if(cardSprite == null)
			cardSprite = GetComponent<UISprite>();
		
		if(status)
		{
			cardSprite.color = Color.white;
			isActive = true;
			
			// Reloading also shows or hides the slots, so an inactive card's slots are hidden.
			ReloadCardSkillSlots(true);
		}
		else
		{
			cardSprite.color = Color.grey;
			isActive = false;
			
			ReloadCardSkillSlots(false);
		}
	}
	
	public void HighlightSlots(bool status)
	{
		for(int i = 0; i < skillSlotList.Count; i++)
		{
			skillSlotList[i].HighlightSlot(status);
		}
	}
	
	public void SaveSkillData()
	{
		// Slot i is written to index i, so the stored list needs at least as many entries as
		// skillSlotList.
		List<Config.Skills.uuids> skillSet = characterStorage.GetSkillSet();
		
		for(int i = 0; i < skillSlotList.Count; i++)
		{
			skillSet[i] = skillSlotList[i].GetSkillUUID();
			
			SkillStorage skillStorage = null;
			
			// None and Global mark an empty slot and have no skill storage to look up.
			if(skillSlotList[i].GetSkillUUID() != Config.Skills.uuids.None && skillSlotList[i].GetSkillUUID() != Config.Skills.uuids.Global)
			{
			 	skillStorage = StorageManager.Instance.GetSkillStorage(skillSlotList[i].GetSkillUUID());
			}
			
			// A skill still marked as new gets its first-usage time stamp when it is saved into a
			// slot.
			if(skillStorage != null && skillStorage.IsNewSkill())
			{
				skillStorage.SetSkillFirstUsage(Helper.GetTimeStamp());
			}
		}
		
		characterStorage.SetSkillSet(skillSet);
		characterStorage.SaveStorage();
		
		// The janitor controller is optional; when set, it reloads so it picks up the saved set.
		if (janitorController != null)
		{
			janitorController.LoadSkills();
		}
		
		// The panel list is rebuilt so its "already added" markers match the saved set.
		LoadSkillList();
	}
		
	private void ReloadCardSkillSlots(bool status)
	{	
		// Can run from SetCardStatus before Start has set the character and its storage.
		if(characterStorage == null)
		{
			characterUuid = Parse.StringToEnum<Config.Character.uuids>(cardName.ToString());
			characterStorage = StorageManager.Instance.GetCharacterStorage(characterUuid);
		}
			
		List<Config.Skills.uuids> skillSet = characterStorage.GetSkillSet();
		
		for(int i = 0; i < skillSlotList.Count; i++)
		{
			// SetSkillToSlot calls back into IsSkillAlreadyUsed and SaveSkillData, so every slot
			// filled here also saves the whole set again.
			skillSlotList[i].SetSkillToSlot(skillSet[i]);
			skillSlotList[i].SetSkillSlotVisibleStaus(status);
		}
	}
	
	public CardContainerScript.cardActionName GetCardName()
	{
		return cardName;
	}
	
	/// <summary>
	/// Returns nothing: any other slot on this card that holds the same skill is set to None, so a
	/// skill stays in at most one of the card's slots. The instance ID comparison skips the slot
	/// that asked.
	/// </summary>
	public void IsSkillAlreadyUsed(SkillSlotScript requestScript, Config.Skills.uuids skillUuid)
	{		
		for(int i = 0; i < skillSlotList.Count; i++)
		{
			if(skillSlotList[i].GetInstanceID() != requestScript.GetInstanceID())
			{
				if(skillSlotList[i].GetSkillUUID() == skillUuid)
					skillSlotList[i].SetSkillToSlot(Config.Skills.uuids.None);
			}
		}
	}
}
