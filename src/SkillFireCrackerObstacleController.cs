/*
 * Controls a placed cracker. It sizes its detection area from the owning skill's range and shows a
 * use button while a target is detected. A click hands the cracker back for charge, and UseCracker
 * distracts the detected target; both destroy the object.
 */
using UnityEngine;


public class SkillFireCrackerObstacleController : CCMonoBehaviour {
	
	public GameObject useButton;
	public GameObject detectionRadius;
	private SkillFireCrackerController skillController;
	private VisualEffectScript targetVisualEffectScript;
	private UITexture uiTexture;
	private FireCrackerDetectionScript detectionScript;
	
	void Awake () {
		uiTexture = GetComponent<UITexture>();
		detectionScript = detectionRadius.GetComponent<FireCrackerDetectionScript>();
	}
	
	public void SetSkillController (SkillFireCrackerController  controller) {
		skillController = controller;
		detectionScript.SetSkillController(controller);
		SetDetectionRadius();
	}

	private void SetDetectionRadius () {
		Vector3 detectionRadiusScale = detectionRadius.transform.localScale;
		// Range acts as a percentage of the prefab's scale: 150 turns a scale of 2 into 3.
		detectionRadiusScale.x *= skillController.GetDetectionRange()/100f;
		detectionRadiusScale.y *= skillController.GetDetectionRange()/100f;
		detectionRadius.transform.localScale = detectionRadiusScale;
	}
	
	public void SetDepthValue (int depth) {
		uiTexture.depth = depth-1;
	}
	
	public bool IsUsable () {
		return true;
	}

	public void OnClick () {
		skillController.PickUpCracker(gameObject);
		Destroy(gameObject);
	}

	public void UseCracker () {
		targetVisualEffectScript.Distract(skillController.GetDistractionDuration(),"hit");
		skillController.RemoveCrackerFromTrackingLists(gameObject);
		Destroy(gameObject);

	}
	
	/// <summary>
	/// A false status only hides the button; the last target stays stored.
	/// </summary>
	public void TargetDetected (bool status, VisualEffectScript target = null) {
		if(status) {
			useButton.SetActive(true);
			targetVisualEffectScript = target;
		} else {
			useButton.SetActive(false);
		}
	}
	
}
