/*
 * Shows the janitor's stored skills in two slot widgets and attaches their controllers. Awake
 * either caches both slot scripts and fills them through LoadSkills, or hides both slots.
 * LoadSkills only sets icons and enabled states. AddSkillScripts, reached through
 * FinishSkillSelection, attaches the controller components and binds them to the slots. The slot
 * scripts are cached only in Awake's first branch, so both methods depend on it having run.
 */
using UnityEngine;
using System.Collections.Generic;

public class JanitorCharacterController : CharacterStorage {

	public GameObject skillIconPrefab;
	public GameObject skillSlotLeft;
	public GameObject skillSlotRight;
	private SkillSlotJanitorScript skillSlotLeftScript;
	private SkillSlotJanitorScript skillSlotRightScript;
	
	private void Awake() {
		InitializeCharacter();

		// && binds tighter than ||, so this reads: not in the tutorial, or in it at step 1_1_1 or
		// 5_1_1.
		if (!Singleton<TutorialManager>.Instance.IsInTutorial() || Singleton<TutorialManager>.Instance.IsInTutorial() && Singleton<TutorialManager>.Instance.IsStep("1_1_1") || Singleton<TutorialManager>.Instance.IsInTutorial() && Singleton<TutorialManager>.Instance.IsStep("5_1_1")) {
			skillSlotLeftScript = skillSlotLeft.GetComponent<SkillSlotJanitorScript>();
			skillSlotRightScript = skillSlotRight.GetComponent<SkillSlotJanitorScript>();
			LoadSkills();
		} else {
			skillSlotLeft.SetActive(false);
			skillSlotRight.SetActive(false);
		}
	}

	/// <summary>
	/// i counts every entry, None included, so only list positions 0 and 1 are bound to the left
	/// and right slots, and later entries are ignored. With [None, B], the left slot gets nothing
	/// while B still goes to the right slot.
	/// </summary>
	public void AddSkillScripts() {
		CharacterStorage characterStorage = Singleton<StorageManager>.Instance.GetCharacterStorage(GetUuid());
		List<Config.Skills.uuids> skillSet = characterStorage.GetSkillSet();
		int i = 0;

		foreach (Config.Skills.uuids skillUuid in skillSet) {
			if (skillUuid != Config.Skills.uuids.None) {

				if(i == 0) {
					ISkillController skillController = this.gameObject.AddComponent("Skill" + skillUuid.ToString() + "Controller") as ISkillController;
					skillController.Recalculate();
					skillSlotLeftScript.SetSkill(skillController);

					// In tutorial mission 1 the left slot gets its controller but stays disabled.
					if (Singleton<TutorialManager>.Instance.IsInTutorial() && TutorialStorage.Instance.GetMissionNumber() == 1) {
						skillSlotLeftScript.Disable();
					} else {
						skillSlotLeftScript.Enable();
					}
				}
				if(i == 1) {
					ISkillController skillController = this.gameObject.AddComponent("Skill" + skillUuid.ToString() + "Controller") as ISkillController;
					skillController.Recalculate();
					skillSlotRightScript.SetSkill(skillController);
					skillSlotLeftScript.Enable();
				}
			}
			i++;
		}
	}

	public SkillSlotJanitorScript GetLeftSkillSlot() {
		return skillSlotLeftScript;
	}

	/// <summary>
	/// An empty list leaves both slots at None and disabled. [A] or [A, None] shows A on the left
	/// and disables the right, and [A, B] fills and enables both. The left slot stays disabled in
	/// tutorial mission 1. Index 0 is used even when it holds None.
	/// </summary>
	public void LoadSkills() {
		CharacterStorage characterStorage = Singleton<StorageManager>.Instance.GetCharacterStorage(GetUuid());
		List<Config.Skills.uuids> skillSet = characterStorage.GetSkillSet();

		if (skillSet.Count > 0) {
			skillSlotLeftScript.SetIconTexture(skillSet[0]);
			if (Singleton<TutorialManager>.Instance.IsInTutorial() && TutorialStorage.Instance.GetMissionNumber() == 1) {
				skillSlotLeftScript.Disable();
			} else {
				skillSlotLeftScript.Enable();
			}

			if (skillSet.Count > 1 && skillSet[1] != Config.Skills.uuids.None) {
				skillSlotRightScript.SetIconTexture(skillSet[1]);
				skillSlotRightScript.Enable();
			}
			else {
				skillSlotRightScript.SetIconTexture(Config.Skills.uuids.None);
				skillSlotRightScript.Disable();
			}
		}
		else {
			skillSlotLeftScript.SetIconTexture(Config.Skills.uuids.None);
			skillSlotLeftScript.Disable();
			skillSlotRightScript.SetIconTexture(Config.Skills.uuids.None);
			skillSlotRightScript.Disable();
		}
	}

	/// <summary>
	/// Unlike the main character's version, this neither changes nor saves the stored skill set.
	/// </summary>
	public void FinishSkillSelection() {
		AddSkillScripts();
	}
}
