/*
 * Fills the skill panels for the character whose card was opened, and keeps that card so the drag
 * scripts on the panels can reach it. Panels are matched by index to the character's skills from
 * Config.Skills.character. A learned skill (level above zero) gets an active panel marked as
 * already in the skill set or as new; an unlearned one gets an inactive, unmarked panel.
 */
using UnityEngine;
using System.Collections.Generic;

public class SkillSelectionContainerScript : CCMonoBehaviour
{
	public CardContainerScript	containerScript;
	public List<SkillPanelScript> skillPanelList;
	private	SkillSelectionCardScript cardScript;
	
	public void CloseSkillSelection()
	{
		// Only closes while touch input is in the SkillSelection state.
		if(Singleton<TouchStateManager>.Instance.IsCurrentState(TouchStateManager.states.SkillSelection))
			containerScript.PlayNodeSheetAnimation(false);
	}
	
	public void SetSkillList(Config.Character.uuids characterUuid)
	{
		CharacterStorage characterStorage = StorageManager.Instance.GetCharacterStorage(characterUuid);
		
		List<Config.Skills.uuids> skillSet = characterStorage.GetSkillSet();
		
		List<Config.Skills.uuids> allCharacterSkills = Config.Skills.character[characterUuid];
				
		if(characterUuid == Config.Character.uuids.Nerd)
		{
			// The last panel is shown for the Nerd only and hidden for every other character.
			skillPanelList[skillPanelList.Count-1].gameObject.SetActive(true);
		}
		else
		{
			skillPanelList[skillPanelList.Count-1].gameObject.SetActive(false);
		}
				
		// Panel i shows skill i, so skillPanelList needs at least as many panels as the character
		// has skills.
		for(int i = 0; i < allCharacterSkills.Count; i++)
		{
			SkillStorage skillStorage = StorageManager.Instance.GetSkillStorage(allCharacterSkills[i]);

			if(skillStorage.GetLevel() > 0)
			{
				// The "already added" check comes first, so a new skill already in the set shows
				// as added, not as new.
				if(IsSkillAlreadyAdded(skillSet, skillStorage.GetUuid()))
				{
					skillPanelList[i].SetSkillToPanel(skillStorage.GetUuid(), true, false);
				}
				else if(skillStorage.IsNewSkill())
				{
					skillPanelList[i].SetSkillToPanel(skillStorage.GetUuid(), false, true);
				}
				else
					skillPanelList[i].SetSkillToPanel(skillStorage.GetUuid(), false, false);
				
				skillPanelList[i].SetSkillPanelStatus(true);
			}
			else
			{
				skillPanelList[i].SetSkillToPanel(skillStorage.GetUuid(), false, false);
				skillPanelList[i].SetSkillPanelStatus(false);
			}
		}
	}
	
	private bool IsSkillAlreadyAdded(List<Config.Skills.uuids> skillSet, Config.Skills.uuids skill)
	{
		for(int i = 0; i < skillSet.Count; i++)
		{
			if(skill == skillSet[i])
				return true;
		}
		
		return false;
	}
	
	public void SetCardScript(SkillSelectionCardScript cardScript)
	{
		this.cardScript = cardScript;
	}
	
	public SkillSelectionCardScript GetCurrentCardScript()
	{
		return this.cardScript;
	}
}
