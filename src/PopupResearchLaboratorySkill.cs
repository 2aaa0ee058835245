/*
 * A skill row in the laboratory list. It extends the upgrade entry with a list label and a list of
 * child upgrade entries. Select may start the icon rotation, records the row as the real active
 * skill, applies the base selection and copies the name to the header. It also highlights its
 * label and fills the child upgrades now or 0.3 s later. Refresh also refreshes the children when
 * the active upgrade entry shares this skill's uuid. Deselect only restores the dimmed label
 * style.
 */
using UnityEngine;
using System.Collections.Generic;
using Config;

public class PopupResearchLaboratorySkill: PopupResearchLaboratorySkillUpgrade {

	public UILabel skillName;
	public UILabel listName;
	
	public List<PopupResearchLaboratorySkillUpgrade> upgradeList = new List<PopupResearchLaboratorySkillUpgrade>();

	public override void Initialize (Skills.uuids skill, PopupResearchLaboratorySkill popupResearchLaboratorySkill = null) {
		base.Initialize (skill);
		this.listName.text = Singleton<LanguageManager>.Instance.GetText("Skills:" + skill);
	}

	public override void Select(bool animate = false, bool instantSkillUpgradeInitialization = false) {

		// The animator is called before SetRealActiveSkill because it compares against the
		// previous real active skill and copies its icon onto the dummy.
		if (animate) {
			this.popupResearchLaboratorySkillAnimator.Select(GetInstanceID());
		}

		this.popupResearchLaboratoryCharacter.SetRealActiveSkill(this);
		base.Select(false, false);
		this.skillName.text = this.listName.text;
		SetListNameStyle();
		if (instantSkillUpgradeInitialization) {
			InitializeSkillUpgrades();
		} else {
			// Without the instant flag, the child upgrades are filled 0.3 s later through a call
			// by name.
			SafeInvoke("InitializeSkillUpgrades", 0.3f);
		}
	}

	private void InitializeSkillUpgrades() {
		foreach (PopupResearchLaboratorySkillUpgrade popupResearchLaboratorySkillUpgrade in upgradeList){
			popupResearchLaboratorySkillUpgrade.Initialize(this.skill, this);
		}
	}

	/// <summary>
	/// Returns null when the arrow is hidden, which makes the dummy hide its arrow too.
	/// </summary>
	public string GetUpgardeArrowSpriteName(){
		if (this.upgradeArrow.gameObject.activeSelf) {
			return this.upgradeArrow.spriteName;
		} else {
			return null;
		}
	}

	public string GetIconSpriteName(){
		return this.icon.spriteName;
	}

	public void SetListNameStyle() {
		this.listName.fontStyle = FontStyle.BoldAndItalic;
		this.listName.alpha = 1f;
		this.listName.effectStyle = UILabel.Effect.Shadow;
		// The shadow is black at 0.3 alpha, used only on the highlighted label; ResetListNameStyle
		// turns the effect off.
		this.listName.effectColor = new Color(0f, 0f, 0f, 0.3f);
	}

	public void ResetListNameStyle() {
		this.listName.fontStyle = FontStyle.Bold;
		this.listName.alpha = 0.5f;
		this.listName.effectStyle = UILabel.Effect.None;
	}

	public override void Refresh() {

		base.Refresh();

		// Refresh child upgrades if this is the active skill
		if (this.popupResearchLaboratoryCharacter.GetActiveSkill() != null && this.popupResearchLaboratoryCharacter.GetActiveSkill().GetUuid() == GetUuid()) {
			foreach (PopupResearchLaboratorySkillUpgrade popupResearchLaboratorySkillUpgrade in upgradeList){
				popupResearchLaboratorySkillUpgrade.Refresh();
			}
		}
	}

	public override void Deselect() {
		ResetListNameStyle();
	}

}
