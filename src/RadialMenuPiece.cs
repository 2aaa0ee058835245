using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Radial menu piece.
/// </summary>
public class RadialMenuPiece : CCMonoBehaviour
{
	public GameObject icon;
	public GameObject label;
	/// <summary>
	/// A piece is in one of three display states: enabled, on cooldown (label showing time left) or
	/// disabled.
	/// </summary>
	public Color cooldownColor;
	public Color disabledColor;
	public List<UISprite> chargeList;

	private Color enabledColor;
	private UISprite iconSprite;
	private UILabel pieceLabel;
	private UISprite pieceSprite;

	private ISkillController skillComponent;
	private bool disabled = false;
	private bool onCooldown = false;

	private void Awake()
	{
		iconSprite = icon.GetComponent<UISprite>();
		pieceLabel = label.GetComponent<UILabel>();
		pieceSprite = GetComponent<UISprite>();
		// The icon's starting color is kept as the enabled color, and every piece starts disabled
		// until a skill is set.
		enabledColor = iconSprite.color;
		Disable();
	}

	private void Update()
	{
		if(!Singleton<GameManager>.Instance.IsPaused())
		{
			HandleCooldown();
			// Pieces with no charge sprites skip charge handling.
			if(chargeList.Count > 0)
			{
				HandleCharge();
			}
		}
	}

	/// <summary>
	/// Sets the skill.
	/// </summary>
	/// <param name="skillComponent">Skill component.</param>
	public void SetSkill(ISkillController skillComponent)
	{
		if(skillComponent != null)
		{
			iconSprite.spriteName = "Skill" + skillComponent.GetUuid();
			this.skillComponent = skillComponent;

			// A negative charge means the skill does not use charges, so the charge sprites are
			// hidden; otherwise they are shown.
			if(chargeList.Count > 0)
			{
				for(int i=0; i<chargeList.Count; i++)
				{
					chargeList[i].gameObject.SetActive(this.skillComponent.GetCharge() >= 0);
				}
			}

			ExecuteUsableCheck();
		}
		else
		{
			for(int i=0; i<chargeList.Count; i++)
			{
				chargeList[i].gameObject.SetActive(false);
			}
		}
	}

	/// <summary>
	/// Executes the usable check.
	/// </summary>
	public void ExecuteUsableCheck()
	{
		// A piece on cooldown stays enabled, so the cooldown display is not replaced by the
		// disabled look.
		if (IsOnCooldown() || (skillComponent != null && skillComponent.IsUsable()))
		{
			Enable();
		}
		else
		{
			Disable();
		}
	}

	/// <summary>
	/// Execute this instance.
	/// </summary>
	public void Execute()
	{
		skillComponent.Execute();
	}

	/// <summary>
	/// Determines if it is disabled.
	/// </summary>
	/// <returns><c>true</c> if disabled; otherwise, <c>false</c>.</returns>
	public bool IsDisabled()
	{
		return disabled;
	}

	/// <summary>
	/// Determines whether this instance is on cooldown.
	/// </summary>
	/// <returns><c>true</c> if this instance is on cooldown; otherwise, <c>false</c>.</returns>
	public bool IsOnCooldown()
	{
		return onCooldown;
	}

	/// <summary>
	/// Handles the cooldown.
	/// </summary>
	public void HandleCooldown()
	{
		if(skillComponent != null && skillComponent.GetCooldownUntil() != float.NaN)
		{
		    // When the cooldown time is reached the piece drops out of cooldown into enabled or
		    // disabled, depending on whether the skill is usable.
		    if (onCooldown && Singleton<TimeManager>.Instance.GetTime(true) >= skillComponent.GetCooldownUntil())
			{
				if (skillComponent.IsUsable())
				{
					Enable();
				}
				else
				{
					Disable();
				}
			}
			else if(!onCooldown && Singleton<TimeManager>.Instance.GetTime(true) < skillComponent.GetCooldownUntil())
			{
				EnableCooldown();
			}
			else if(onCooldown)
			{
                // One second is added before truncation so the shown time rounds up, e.g. 4.3
                // seconds left shows as 5.
                pieceLabel.text = Format.IntToMinutes((int)(skillComponent.GetCooldownUntil() - Singleton<TimeManager>.Instance.GetTime(true) + 1));
			}
		}
	}

	/// <summary>
	/// Handles the charge.
	/// </summary>
	public void HandleCharge()
	{
		if(skillComponent != null && skillComponent.GetCharge() >= 0)
		{
			for(int i=0; i<chargeList.Count; i++)
			{
				chargeList[i].spriteName = "ClassroomUIChargeNotAvailable";
			}
			// The first GetCharge sprites are shown as available; the charge must not exceed
			// chargeList.Count.
			for(int i=0; i<skillComponent.GetCharge(); i++)
			{
				chargeList[i].spriteName = "ClassroomUIChargeAvailable";
			}
			// At zero charges the piece is disabled even if the skill is otherwise usable.
			if(skillComponent.GetCharge() == 0)
			{
				Disable();
			}
		}
	}

	/// <summary>
	/// Highlights the skill.
	/// </summary>
	/// <returns>The skill.</returns>
	/// <param name="skill">Skill.</param>
	/// <param name="action">Action.</param>
	public VisualEffectScript HighlightSkill(Config.Skills.uuids skill, Config.Tutorial.actionNames action)
	{
		if(skillComponent != null && skillComponent.GetUuid() == skill)
		{
			VisualEffectScript visualEffectScript = GetComponent<VisualEffectScript>();
			visualEffectScript.ShowTutorialMarker(VisualEffectScript.effect.MarkerTutorialTap, true, MapTileScript.effect.None, false);
			visualEffectScript.SetTutorialMarkerDepth(8);
			// Config.Tutorial.highlightPositions and highlightScale must hold an entry for this
			// action's name.
			visualEffectScript.SetTutorialMarkerPosition(Config.Tutorial.highlightPositions[action.ToString()]);
			visualEffectScript.SetTutorialMarkerScale(Config.Tutorial.highlightScale[action.ToString()]);
			return visualEffectScript;
		}

		return null;
	}

	/// <summary>
	/// Enables the cooldown.
	/// </summary>
	public void EnableCooldown()
	{
		onCooldown = true;
		pieceSprite.color = cooldownColor;
		iconSprite.color = cooldownColor;
		label.SetActive(true);
	}

	/// <summary>
	/// Disable this instance.
	/// </summary>
	public void Disable()
	{
		disabled = true;
		onCooldown = false;
		pieceSprite.color = disabledColor;
		iconSprite.color = disabledColor;
		label.SetActive(false);
	}

	/// <summary>
	/// Enable this instance.
	/// </summary>
	private void Enable()
	{
		disabled = false;
		onCooldown = false;
		pieceSprite.color = enabledColor;
		iconSprite.color = enabledColor;
		label.SetActive(false);
	}

	/// <summary>
	/// Reset this instance.
	/// </summary>
	public void Reset()
	{
		// Reset before Awake has run does nothing, since the sprite references are still unset.
		if(iconSprite != null)
		{
			iconSprite.spriteName = "SkillNone";
			skillComponent = null;
			Disable();
		}
	}
}
