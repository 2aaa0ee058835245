using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Turns the view cone of a teacher (TeacherScript.viewDetection) or a teacher's pet
/// (TeachersPetScript.ViewCone). Directions are degrees; 70, 160, 250 and 340 are the four facings.
/// ViewPortFocus turns the cone at once. ViewPortRotation, called every frame of a look-around,
/// sweeps it at the view speed (degrees per second) to the view target, then back and forth
/// between the action's viewDirectionFrom and viewDirectionTo.
/// </summary>
public class ViewScript : CCMonoBehaviour {

	private float viewSpeed;
	private float viewTarget;
	private float viewDirection;
	private Transform viewCone;
	private TeacherScript teacherScript;

	private void Awake() {
		teacherScript = GetComponent<TeacherScript>();

		if (teacherScript != null) {
			viewCone = teacherScript.viewDetection.transform;
		} else {
			viewCone = GetComponent<TeachersPetScript>().ViewCone.transform;
		}
	}

	public void SetViewSpeed(float viewSpeed) {
		this.viewSpeed = viewSpeed;
	}

	public void SetViewTarget(float viewTarget) {
		this.viewTarget = viewTarget;
	}

	public void ViewPortFocus(float viewDirection) {
		this.viewDirection = viewDirection;
		Turn();
	}

	public void ViewPortRotation(Dictionary<string, int> actionViewData) {
		float step = GetViewSpeed() * Singleton<TimeManager>.Instance.GetDeltaTime();

		if (Mathf.Abs(viewTarget - viewDirection) <= step) {
			viewDirection = viewTarget;

			// At one end of the sweep the other end becomes the target.
			if (viewTarget == actionViewData["viewDirectionFrom"]) {
				viewTarget = actionViewData["viewDirectionTo"];
			} else {
				viewTarget = actionViewData["viewDirectionFrom"];
			}
		} else if (viewTarget > viewDirection) {
			viewDirection += step;
		} else {
			viewDirection -= step;
		}

		Turn();
	}

	/// <summary>
	/// A teacher skill with a view speed influence (special glasses, anger management) sets the
	/// speed while it lasts.
	/// </summary>
	private float GetViewSpeed() {
		if (teacherScript != null && teacherScript.GetSkillComponent() != null && teacherScript.GetSkillComponent().HasViewSpeedInfluence()) {
			return teacherScript.GetSkillComponent().GetViewSpeed();
		}
		return viewSpeed;
	}

	private void Turn() {
		viewCone.localRotation = Quaternion.Euler(0f, 0f, viewDirection);
	}
}
