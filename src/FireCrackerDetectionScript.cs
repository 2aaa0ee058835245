/*
 * Trigger area of a firecracker obstacle that tracks valid targets inside it, shows green while
 * empty and red when a target enters, and reports each change to the obstacle controller.
 * SetSkillController must be called before any target enters, since entry checks tags through it.
 */
using UnityEngine;
using System.Collections.Generic;

public class FireCrackerDetectionScript : MonoBehaviour {
	public SkillFireCrackerObstacleController skillObstacleController;
	public UISprite visual;
	
	private SkillFireCrackerController skillController;
	private List<Collider> countedTargets = new List<Collider>();
	
	private void Start() {
        visual.color = Color.green;
	}		

	public void SetSkillController(SkillFireCrackerController controller) {
		skillController = controller;
	}

	private void OnTriggerExit(Collider collider) {
        // Only counted targets change the indicator: green when the last one leaves, red when one
        // enters; while others stay, the last of them becomes the target.
        if(countedTargets.Remove(collider)) {
			if(countedTargets.Count == 0) {
				visual.color = Color.green;
				skillObstacleController.TargetDetected(false, null);
			} else {
				skillObstacleController.TargetDetected(true, countedTargets[countedTargets.Count - 1].GetComponent<CharacterMainColliderScript>().visualEffectScript);
			}
		}
	}
	
	private void OnTriggerEnter(Collider collider) {
		if(skillController.IsValidTargetTag(collider.tag)) {
			TeacherScript targetTeacherScript = collider.GetComponent<CharacterMainColliderScript>().character.GetComponent<TeacherScript>();
			// Teachers are counted only if they have no skill component or their skill component
			// is not undistractable; anything without a TeacherScript is counted.
			if(targetTeacherScript == null || (targetTeacherScript != null && targetTeacherScript.GetSkillComponent() != null && !targetTeacherScript.GetSkillComponent().IsUnDistractable()) || (targetTeacherScript != null && targetTeacherScript.GetSkillComponent() == null)) {
		        visual.color = Color.red;
				if(!countedTargets.Contains(collider)) {
					countedTargets.Add(collider);
				}
				skillObstacleController.TargetDetected(true, collider.gameObject.GetComponent<CharacterMainColliderScript>().visualEffectScript);
			}
		}
	}
}
