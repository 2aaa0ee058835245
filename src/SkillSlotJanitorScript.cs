/*
 * An in-game janitor skill button. A click runs the bound skill controller only when the game is
 * not paused, the tutorial allows "Janitor" and the button is enabled; otherwise a disabled button
 * plays Denied. After each run the button enables or greys itself by asking the controller whether
 * the skill is still usable. The icon sprite name is built from the skill uuid, and an empty slot
 * or any tutorial disables the button.
 */
using UnityEngine;

public class SkillSlotJanitorScript : CCMonoBehaviour
{
	public UISprite iconSprite;
	
	private ISkillController skillComponent;
	private bool disabled;
	private bool onCooldown;
	
	public void SetSkill(ISkillController skillComponent)
	{
		this.skillComponent = skillComponent;	
	}
	
	public void OnClick()
	{
		if(!GameManager.Instance.IsPaused())
		{
			if(!TutorialManager.Instance.IsInTutorial() || (TutorialManager.Instance.IsInTutorial() && TutorialManager.Instance.IsActionAllowed("Janitor")))
			{
				if(!disabled)
				{
					MasterAudio.FireCustomEvent("VO_JanitorAlright");
					
					Execute();
				}
				else
				{
					MasterAudio.FireCustomEvent("Denied");
				}
			}
		}
	}
	
	
	public void SetIconTexture(Config.Skills.uuids skillName)
	{
		iconSprite.spriteName = "Skill" + skillName.ToString();

		if(skillName == Config.Skills.uuids.None)
			Disable();

		if(TutorialManager.Instance.IsInTutorial())
			Disable();
	}
	
	public void Execute()
	{
		// SetSkill must have been called first, since the controller is used without a null check.
		skillComponent.Execute();	
		ExecuteUsableCheck();
	}
	
	public void ExecuteUsableCheck()
	{
		// A null controller leaves the button disabled unless it is flagged on cooldown.
		if(IsOnCooldown() || (skillComponent != null && skillComponent.IsUsable()))
			Enable();
		else
			Disable();
	}
	
	public bool IsDisabled()
	{
		return disabled;	
	}
	
	public bool IsOnCooldown()
	{
		return onCooldown;	
	}
	
	public void Disable()
	{
		disabled = true;
		onCooldown = false;
		
		iconSprite.color = Color.grey;
	}
	
	public void Enable()
	{
		disabled = false;
		onCooldown = false;	
		
		iconSprite.color = Color.white;
	}
}
