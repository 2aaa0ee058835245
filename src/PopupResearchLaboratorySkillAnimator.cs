/*
 * Rotates the skill icons so the chosen skill ends up in the first slot. Awake records each icon's
 * original local position, an instance-id lookup and its current slot index. It also stores the
 * first icon's position as the target slot. Select copies the current real active skill onto the
 * dummy, then Update moves the dummy and all icons left each frame. Each time an icon reaches the
 * target slot, it is copied onto the dummy, the icon before it jumps to the dummy's position, and
 * a coroutine shifts every slot by one. This stops once the selected icon arrives.
 * moveOutSkillList keeps an icon from triggering twice per pass.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class PopupResearchLaboratorySkillAnimator : MonoBehaviour {
	
	public PopupResearchLaboratorySkillDummy skillDummy;

	public List<PopupResearchLaboratorySkill> skillList;
	public PopupResearchLaboratoryCharacter popupResearchLaboratoryCharacter;
	public PopupResearchLaboratory popupResearchLaboratory;

	private bool animate;
	private int selectedInstanceId;
	private Dictionary<int, Vector3> originalPosition = new Dictionary<int, Vector3>();
	private Dictionary<int, PopupResearchLaboratorySkill> instanceIdToPopupResearchLaboratorySkill = new Dictionary<int, PopupResearchLaboratorySkill>();
	private Vector3 originalDummyPosition = new Vector3();
	private Vector3 selectedPosition = new Vector3();
	/// <summary>
	/// Moves icons 0.9 units per second in the negative x direction, scaled by TimeManager's delta
	/// time.
	/// </summary>
	private Vector3 translateVector = new Vector3(-0.9f, 0f, 0f);
	private List<int>moveOutSkillList = new List<int>();
	private Dictionary<int, int> currentIndex = new Dictionary<int, int>();

	private void Awake() {

		int index = 0;
		foreach (PopupResearchLaboratorySkill popupResearchLaboratorySkill in this.skillList){
			this.originalPosition.Add(popupResearchLaboratorySkill.GetInstanceID(), popupResearchLaboratorySkill.transform.localPosition);
			this.instanceIdToPopupResearchLaboratorySkill.Add(popupResearchLaboratorySkill.GetInstanceID(), popupResearchLaboratorySkill);
			this.currentIndex.Add(popupResearchLaboratorySkill.GetInstanceID(), index);
			index ++;
		}

		this.originalDummyPosition = this.skillDummy.transform.localPosition;
		this.selectedPosition = this.skillList[0].transform.localPosition;
		
	}

	private void Update(){
		if(animate) {
			
			this.skillDummy.transform.Translate(translateVector * Singleton<TimeManager>.Instance.GetDeltaTime());

			for(int i=0; i<skillList.Count; i++) {
				
				skillList[i].transform.Translate(translateVector * Singleton<TimeManager>.Instance.GetDeltaTime());
								
				Vector3 distance = skillList[i].transform.localPosition - selectedPosition;
				// A distance of zero or less means the icon has reached or passed the target slot.
				if(distance.x <= 0 && !moveOutSkillList.Contains(skillList[i].GetInstanceID())) {

					// calculate which index the upcoming current object will have
					int nextIndex = ((i-1 < 0 ? skillList.Count : i)-1);

					// move the upcoming current object back to make it look like it would be behind
					// the dummy when it appears from behind the mask
					skillList[nextIndex].transform.position = skillDummy.transform.position;

					SetDummySkill(skillList[i]);
					
					this.moveOutSkillList.Add(skillList[i].GetInstanceID());
					
					// The next icon is released from the list so it can trigger again when it
					// reaches the slot later.
					if(this.moveOutSkillList.Contains(skillList[nextIndex].GetInstanceID())) {
						this.moveOutSkillList.Remove(skillList[nextIndex].GetInstanceID());
					}
					
					if(this.selectedInstanceId == skillList[i].GetInstanceID()) {
						this.animate = false;
						this.moveOutSkillList.Clear();
						this.popupResearchLaboratory.GetAnimator().SetBool("SkillUpgradesVisible", true);
						// no break because it may need to fix one previous
					}
					
					// Runs once per icon that arrives; each run shifts all slot indexes by one.
					StartCoroutine("AdjustSkillIconPositions");
				}
			}
		}
	}

	private IEnumerator AdjustSkillIconPositions() {
		yield return new WaitForEndOfFrame();
		int i = 0;
		while (i < this.skillList.Count) {
			// Cyclic shift down by one: with three icons, indexes 0, 1, 2 become 2, 0, 1. Each
			// icon snaps to the original position of the icon that started in its new slot.
			int newIndex = ((this.currentIndex[this.skillList[i].GetInstanceID()]-1 < 0 ? this.skillList.Count : this.currentIndex[this.skillList[i].GetInstanceID()]) - 1);
			this.currentIndex[this.skillList[i].GetInstanceID()] = newIndex;
			this.skillList[i].transform.localPosition = this.originalPosition[this.skillList[newIndex].GetInstanceID()];
			i++;
		}
	}

	public void Select(int instanceId){
		// Does nothing when the target is already the real active skill; it needs the real active
		// skill to be set.
		if (this.popupResearchLaboratoryCharacter.GetRealActiveSkill().GetInstanceID() != instanceId) {
			this.selectedInstanceId = instanceId;
			PopupResearchLaboratorySkill popupResearchLaboratorySkill = this.popupResearchLaboratoryCharacter.GetRealActiveSkill();
			SetDummySkill(popupResearchLaboratorySkill);
			this.moveOutSkillList.Add(popupResearchLaboratorySkill.GetInstanceID());
			this.animate = true;
			this.popupResearchLaboratory.GetAnimator().SetBool("SkillUpgradesVisible", false);
		}
	}

	private void SetDummySkill(PopupResearchLaboratorySkill popupResearchLaboratorySkill) {
		this.skillDummy.SetIcon(popupResearchLaboratorySkill.GetIconSpriteName());
		this.skillDummy.SetUpgradeArrow(popupResearchLaboratorySkill.GetUpgardeArrowSpriteName());
		// The dummy goes back to its start position each time, so each hand-off begins from the
		// same spot.
		this.skillDummy.transform.localPosition = originalDummyPosition;
	}

	public bool IsInAnimation(){
		return this.animate;
	}

	public void Reset(){
		this.animate = false;
		this.popupResearchLaboratory.GetAnimator().SetBool("SkillUpgradesVisible", true);
		// Rebuilds the slot indexes to match list order, undoing any shifts from earlier
		// rotations.
		this.currentIndex.Clear();
		this.moveOutSkillList.Clear();
		for (int i = 0; i < skillList.Count; i++) {
			this.skillList[i].transform.localPosition = this.originalPosition[skillList[i].GetInstanceID()];
			this.currentIndex.Add(skillList[i].GetInstanceID(), i);
		}
	}

}
