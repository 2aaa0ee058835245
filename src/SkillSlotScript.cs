/*
 * One skill slot on a character card: it holds one skill uuid and shows its icon and a highlight
 * tint. Assigning a skill first lets the card clear that skill from its other slots, then has the
 * card save all slots to storage.
 */
using UnityEngine;

public class SkillSlotScript : CCMonoBehaviour {
	public UISprite skillIcon;
	public UISprite skillSlotSprite;
	
	public Config.Character.uuids characterUuid = Config.Character.uuids.Nerd;
	
	public SkillSelectionCardScript skillSelectionCardScript;
	
	private Config.Skills.uuids skillUUID;
		
	public void SetSkillToSlot(Config.Skills.uuids skillUuid)
	{
		this.skillUUID = skillUuid;
		
		// Duplicates are cleared before saving, so the saved set never holds this skill in two
		// slots.
		skillSelectionCardScript.IsSkillAlreadyUsed(this, this.skillUUID);
		skillSelectionCardScript.SaveSkillData();
		
		skillIcon.spriteName = "Skill" + skillUuid.ToString();
		
		if(TutorialManager.Instance.IsInTutorial())
		{
			TutorialManager.Instance.SetActionDone(Config.Tutorial.actionNames.TutorialSkillChanged);
		}
	}
	
	public void HighlightSlot(bool status)
	{
		if(status)
			skillSlotSprite.color = new Color(1f, 1f, 0.65f);
		else
			skillSlotSprite.color = Color.white;
	}
	
	public void SetSkillSlotVisibleStaus(bool statue)
	{
		gameObject.SetActive(statue);
	}
	
	public Config.Skills.uuids GetSkillUUID()
	{
		return this.skillUUID;
	}
}
