/*
 * Shows one character in the research laboratory: portrait, level, names, skill points and skill
 * entries. InitializeCharacter binds a CharacterStorage and fills the first entries of skillList
 * from Config.Skills.character for that character's uuid. It selects the first entry without
 * animation and then calls Refresh. Two selections are tracked: activeSkill, the selected upgrade
 * entry, and realActiveSkill, the skill row last selected in the list. The skill entries and the
 * skill animator use both.
 */
using UnityEngine;
using System.Collections.Generic;

public class PopupResearchLaboratoryCharacter: CCMonoBehaviour {

	// Public
	public UISprite portrait;
	public UILabel level;
	public UILabel characterName;
	public UILabel subName;
	public UILabel skillPoints;

	public PopupResearchLaboratory popupResearchLaboratory;

	public List<PopupResearchLaboratorySkill> skillList;

	// Private
	private CharacterStorage characterStorage;
	private PopupResearchLaboratorySkillUpgrade activeSkill;
	private PopupResearchLaboratorySkill realActiveSkill;
	
	public void InitializeCharacter(CharacterStorage characterStorage){

		this.characterStorage = characterStorage;
		popupResearchLaboratory.GetAnimator().SetBool("CharacterVisible", true);

		// Data
		this.portrait.spriteName = "PopupResearchLaboratory" + characterStorage.GetUuid();
		// The portrait is sized from its atlas sprite times the resolution scale; for example, a
		// 200 px wide sprite at scale 1.5 gives width 300.
		this.portrait.width = (int)(this.portrait.GetAtlasSprite().width * AppManager.Instance.GetResolutionScale());
		this.portrait.height = (int)(this.portrait.GetAtlasSprite().height * AppManager.Instance.GetResolutionScale());
		this.level.text = Singleton<LanguageManager>.Instance.GetText("Misc:Level") + " " + characterStorage.GetLevel();
		this.characterName.text = Singleton<LanguageManager>.Instance.GetText("Characters:" + characterStorage.GetUuid());
		this.subName.text = Singleton<LanguageManager>.Instance.GetText("Characters:" + characterStorage.GetUuid() + "SubName");

		// Skills
		int skillCount = 0;
		// skillList must hold at least as many entries as the character has skills, or the index
		// throws; extra entries are left untouched.
		foreach (Config.Skills.uuids skill in Config.Skills.character[characterStorage.GetUuid()]){
			this.skillList[skillCount].Initialize(skill);
			if (skillCount == 0) {
				// Only the first skill is selected, with instant upgrade setup, so its upgrades
				// are filled at once and no rotation starts.
				this.skillList[skillCount].Select(false, true);
			}
			skillCount ++;
		}

		// UI
		Refresh();

	}

	public void Refresh(){

		// UI
		this.skillPoints.text = characterStorage.GetSkillPoints().ToString();

		// Only the entries used by this character are refreshed, matching the count filled in
		// InitializeCharacter.
		for(int i=0; i<Config.Skills.character[characterStorage.GetUuid()].Count; i++) {
			this.skillList[i].Refresh();
		}

		// Refresh needs activeSkill to be set already; it reselects it so the detail view shows
		// the new values.
		this.activeSkill.Select(false, true);

	}

	public void Upgrade(){
		this.activeSkill.Upgrade();
	}
	
	public CharacterStorage GetCharacterStorage(){
		return this.characterStorage;
	}

	public void SetActiveSkill(PopupResearchLaboratorySkillUpgrade skill) {
		// Deselect current active upgrade only when it belongs to a different skill
		if (this.activeSkill != null && this.activeSkill.GetUuid() != skill.GetUuid()) {
			this.activeSkill.Deselect();
		}
		this.activeSkill = skill;
	}

	public PopupResearchLaboratorySkillUpgrade GetActiveSkill() {
		return this.activeSkill;
	}

	public void SetRealActiveSkill(PopupResearchLaboratorySkill skill) {
		this.realActiveSkill = skill;
	}

	public PopupResearchLaboratorySkill GetRealActiveSkill() {
		return this.realActiveSkill;
	}

}
