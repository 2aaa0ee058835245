using UnityEngine;

public class FireCrackerDetectionScript : MonoBehaviour {
	public SkillFireCrackerObstacleController skillObstacleController;
	public UISprite visual;
	
	private SkillFireCrackerController skillController;
	
	private void Start() {
        visual.color = Color.green;
	}		

	public void SetSkillController(SkillFireCrackerController controller) {
		skillController = controller;
	}

	private void OnTriggerExit(Collider collider) {
        // Only valid target tags change the indicator: green when a target leaves, red when one
        // enters.
        if(skillController.IsValidTargetTag(collider.tag)) {
			visual.color = Color.green;
			skillObstacleController.TargetDetected(false, null);
		}
	}
	
	private void OnTriggerEnter(Collider collider) {
		if(skillController.IsValidTargetTag(collider.tag)) {
			TeacherScript targetTeacherScript = collider.GetComponent<CharacterMainColliderScript>().character.GetComponent<TeacherScript>();
			// Any non-teacher target counts; a teacher counts unless its skill component reports
			// it as undistractable.
			if(targetTeacherScript == null || (targetTeacherScript != null && targetTeacherScript.GetSkillComponent() != null && !targetTeacherScript.GetSkillComponent().IsUnDistractable()) || (targetTeacherScript != null && targetTeacherScript.GetSkillComponent() == null)) {
		        visual.color = Color.red;
				skillObstacleController.TargetDetected(true, collider.gameObject.GetComponent<CharacterMainColliderScript>().visualEffectScript);
			}
		}
	}
}
