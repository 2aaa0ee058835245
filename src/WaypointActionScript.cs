/*
 * Runs the timed action a character performs at a waypoint. The owner first supplies per-waypoint
 * action type names and data dictionaries. LoadActionData then picks a random end time from that
 * data and poses the character. DoAction is called repeatedly and plays the action until that time
 * passes. It then turns the character toward the next waypoint and reports ViewRotationFinished.
 * Teacher-tagged objects also drive a ViewScript and report to TeacherScript; other objects report
 * to CharacterScript.
 */
using UnityEngine;
using System.Collections.Generic;

public class WaypointActionScript : CCMonoBehaviour {
	
	public enum status {ViewRotationFinished};
	int currentWayPointIndex 									= 0;
	TeacherScript teacherScript;
	AnimationScript animationScript;
	WaypointScript wayPointController;
	List<string> actionTypeList;
	List<Dictionary<string, int>> actionViewDataList;
	ViewScript viewScript;
	float actionTime;
	CharacterScript characterScript;
	bool actionFlag 											= true;
	bool isSingleAction											= false;

	void Awake () {
		wayPointController			= GetComponent<WaypointScript>();
		animationScript				= GetComponent<AnimationScript>();
		if (tag == "Teacher") {
			teacherScript			= GetComponent<TeacherScript>();
			viewScript				= GetComponent<ViewScript>();
		} else {
			characterScript			= GetComponent<CharacterScript>();
		}
	}
	
	public void SetActionViewDataList (List<Dictionary<string, int>> actionViewDataList) {
		this.actionViewDataList		= actionViewDataList;
	}
	
	public void SetActionTypeList (List<string> actionTypeList) {
		this.actionTypeList			= actionTypeList;
	}
	
	public bool LoadActionData (int wayPointIndex) {
		currentWayPointIndex		= wayPointIndex;
		// An action loads only when its type name is non-empty and its upper duration is positive;
		// false tells the caller there is no action. Each dictionary needs the actionDurationFrom,
		// actionDurationTo, viewSpeed, viewDirectionFrom and viewDirectionFocus keys, or the
		// lookup throws.
		if (actionTypeList[currentWayPointIndex] != string.Empty && actionViewDataList[currentWayPointIndex]["actionDurationTo"] > 0) {
			// Both bounds are ints, so Unity's integer Random.Range applies and excludes the upper
			// bound. From 2 to 5 gives 2, 3 or 4, which is then added to the current time.
			actionTime				= Random.Range(actionViewDataList[currentWayPointIndex]["actionDurationFrom"], actionViewDataList[currentWayPointIndex]["actionDurationTo"]);
			actionTime				= Singleton<TimeManager>.Instance.GetTime() + actionTime;
			actionFlag				= true;
			if (viewScript != null) {
				viewScript.SetViewSpeed(actionViewDataList[currentWayPointIndex]["viewSpeed"]);
				viewScript.SetViewTarget(actionViewDataList[currentWayPointIndex]["viewDirectionFrom"]);
				viewScript.ViewPortFocus(actionViewDataList[currentWayPointIndex]["viewDirectionFocus"]);
			}
			// The stand pose uses the focus direction, so the character faces where the view
			// focuses.
			animationScript.SetAnimation(Config.Animation.prefix.stand, actionViewDataList[currentWayPointIndex]["viewDirectionFocus"]);
			return true;
		}
		return false;
	}
	
	public void DoAction () {
		if (actionFlag) {
			// Lookaround and Stand share this branch, and only these two types rotate the view
			// while the timer runs.
			if (actionTypeList[currentWayPointIndex] == "Lookaround" || actionTypeList[currentWayPointIndex] == "Stand") {
			
				// Back to default animation				
				if (actionTime <= Singleton<TimeManager>.Instance.GetTime()) {
					int nextWayPoint						= 0;
					// After the last waypoint the next target wraps to index 0. For 4 waypoints,
					// index 3 looks toward waypoint 0.
					if (currentWayPointIndex+1 <= wayPointController.coordinateWaypointList.Count-1) {
						nextWayPoint						= currentWayPointIndex + 1;
					}
					float viewDirection						= animationScript.GiveViewDirection(wayPointController.coordinateWaypointList[nextWayPoint]);
					// Only a positive direction switches to the walk animation; the status below
					// is sent either way.
					if (viewDirection > 0) {
						animationScript.SetAnimation(Config.Animation.prefix.walk, viewDirection);
						if (viewScript != null) {
							viewScript.ViewPortFocus(viewDirection);
						}
					}
					if (tag == "Teacher") {
						teacherScript.SetActionStatus(status.ViewRotationFinished);
					} else {
						characterScript.SetActionStatus(status.ViewRotationFinished);
					}
				
				// Continue doing actions
				} else if (viewScript != null) {
					// The whole data dictionary of the current waypoint is handed to the view
					// rotation on every call until the time runs out.
					viewScript.ViewPortRotation(actionViewDataList[currentWayPointIndex]);
				}
			}
		}
	
		// Player talking
		if (actionFlag && actionTypeList[currentWayPointIndex] == "Talk") {
			// Back to default animation				
			if (actionTime <= Singleton<TimeManager>.Instance.GetTime()) {
				int nextWayPoint						= 0;
				if (currentWayPointIndex+1 <= wayPointController.coordinateWaypointList.Count-1) {
					nextWayPoint						= currentWayPointIndex + 1;
				}
				float viewDirection						= animationScript.GiveViewDirection(wayPointController.coordinateWaypointList[nextWayPoint]);
				if (viewDirection > 0) {
					animationScript.SetAnimation(Config.Animation.prefix.walk, viewDirection);
				}
				// Clearing isSingleAction lets the next Talk or Idle action start its animation
				// again.
				characterScript.SetActionStatus(status.ViewRotationFinished);
				isSingleAction										= false;
				
			} else if (isSingleAction == false) {
				// isSingleAction makes the talk animation start once per action instead of on
				// every call.
				animationScript.SetAnimation(Config.Animation.prefix.talk, 0);
				isSingleAction										= true;
			}
		}
		
		// player idling
		if (actionFlag && actionTypeList[currentWayPointIndex] == "Idle") {
			// Back to default animation				
			if (actionTime <= Singleton<TimeManager>.Instance.GetTime()) {
				int nextWayPoint						= 0;
				if (currentWayPointIndex+1 <= wayPointController.coordinateWaypointList.Count-1) {
					nextWayPoint						= currentWayPointIndex + 1;
				}
				float viewDirection						= animationScript.GiveViewDirection(wayPointController.coordinateWaypointList[nextWayPoint]);
				if (viewDirection > 0) {
					animationScript.SetAnimation(Config.Animation.prefix.walk, viewDirection);
				}
				characterScript.SetActionStatus(status.ViewRotationFinished);
				isSingleAction										= false;
				
			} else if (isSingleAction == false) {
				// The idle animation, like talk, starts once and is not reapplied while the timer
				// runs.
				animationScript.SetAnimation(Config.Animation.prefix.idle, 0);
				isSingleAction										= true;
			}
		}
	}
}
