/*
 * Drives a single drone from the drones skill, which moves to a target and then periodically
 * copies test points of one category into its owner's test points. SetDroneScripts supplies the
 * controller, point holders, reservoir, destination and category, and marks the target as being
 * processed. StartMoving then lets Update fly it there. On arrival, Update switches to copy mode
 * and registers a progress marker. Every copy interval, CopyData moves points until the target or
 * reservoir runs out. Stopping, catching or an abort from the skill unsubscribes, clears the
 * target's processed flag, plays an end animation and destroys the object 1.5 seconds later.
 */
using UnityEngine;

public class DroneScript : CCMonoBehaviour {
	public GameObject stopButton;
	
	/// <summary>
	/// True from arrival until stopped; Update copies whenever the game time reaches endOfDelay
	/// while this is set.
	/// </summary>
	private bool dronesMode;
	private TestPointScript selfTestPoints;
	private TestPointScript targetTestPoints;
	private ReservoirScript reservoir;
	private SkillDronesController skillController;
	private float endOfDelay = 0f;
	private bool isMoving = false;
	private EffectAnimation animationEffect;
	private Config.Classroom.testPointCategories copyCategory;
	private bool isCaught = false;
	private BoxCollider boxCollider;
	private ProgressbarMarkerScript progressMarker;
	
	/// <summary>
	/// Destination in the drone's local space, compared against transform.localPosition each frame.
	/// </summary>
	private Vector3 targetPosition = new Vector3(0f, 0f, 0f);
	private Vector3 targetPositionDelta = new Vector3(0f, 0f, 0f);
	private Vector3 moveDirection = new Vector3(0f, 0f, 0f);

	private void Start () {
		animationEffect = Singleton<EffectManager>.Instance.LoadAnimationEffect("Drone", gameObject.transform);
		animationEffect.SetDepth(1500);
		animationEffect.SetPosition(this.gameObject.transform.position);
		animationEffect.Initialize();
		boxCollider = gameObject.GetComponent<BoxCollider>();
		
		SkillDronesController.OnAbort += OnSkillAbort;
	}

	private void Update () {
		if(dronesMode && endOfDelay <= Singleton<TimeManager>.Instance.GetTime(true)) {
			CopyData();
		}

		if(isMoving) {
			DronesMoving();
		}
	}

	public void SetDroneScripts(SkillDronesController skillController, TestPointScript selfTestPoints, TestPointScript targetTestPoints, ReservoirScript reservoir, Vector3 targetPosition, Config.Classroom.testPointCategories copyCategory) {
		this.skillController = skillController;
		this.reservoir = reservoir;
		this.selfTestPoints = selfTestPoints;
		this.targetTestPoints = targetTestPoints;
		this.targetPosition = targetPosition;
		this.copyCategory = copyCategory;
		this.targetTestPoints.SetIsProcessed(true);
	}

	/// <summary>
	/// The target's dictionary has one entry per category, so at most one pair can match
	/// copyCategory. The amount copied is capped by what the reservoir still accepts for it. The
	/// drone stops when nothing can be copied, the target is empty, or the reservoir cannot take
	/// its remaining points.
	/// </summary>
	private void CopyData() {
		int property = 0;
		if(targetTestPoints != null) {
			foreach(System.Collections.Generic.KeyValuePair<Config.Classroom.testPointCategories, int> pair in targetTestPoints.currenTestPoints) {
				if(pair.Value > 0 && pair.Key == copyCategory) {
					int restReservoir = reservoir.GetTestPointRestReservior(pair.Key);
					if(restReservoir > 0 && property == 0) {
						property = restReservoir;
					}
				}
			}
			
			if(property > 0) {
				HandleTestPoints(property, copyCategory);

				if(!targetTestPoints.HasTestPoints() || !reservoir.CanHandleGivenTestPoints(targetTestPoints.currenTestPoints, false)) {
					StopDrone();
				}
			}
			else {
				StopDrone();
			}
		}
	}

	public void StopDrone() {
		StopDroneInternal(true);
	}

	/// <summary>
	/// The skill's own abort event calls this with false, so the drone does not call Abort back on
	/// the controller that raised it.
	/// </summary>
	private void StopDroneInternal(bool triggerSkillAbort = true) {
		SkillDronesController.OnAbort -= OnSkillAbort;

		dronesMode = false;
		isMoving = false;
		if(triggerSkillAbort) {
			skillController.Abort();
		}
		stopButton.SetActive(false);
		targetTestPoints.SetIsProcessed(false);
		boxCollider.enabled = false;

		StopDroneAnimation();
		Singleton<ProgressbarManager>.Instance.UnregisterMarker(progressMarker, Config.Skills.uuids.None);
	}

	private void OnSkillAbort() {
		StopDroneInternal(false);
	}

	private void StopDroneAnimation() {
		if(isCaught) {
			animationEffect.GetAnimator().SetTrigger("caught");
		}
		else {
			animationEffect.GetAnimator().SetTrigger("stop");
		}

		SafeInvoke("DestroyDrone", 1.5f);
	}

	/// <summary>
	/// Only a drone that is already copying can be caught; isCaught is set before stopping so the
	/// end animation uses the caught trigger.
	/// </summary>
	public void CaughtDrone() {
		if(dronesMode) {
			isCaught = true;

			StopDrone();
			skillController.Caught();
		}
	}

	public void DestroyDrone() {
		Destroy(gameObject);
	}	

	/// <summary>
	/// Copies at most the skill's copy amount per tick, e.g. copy amount 5 with 3 left in the
	/// reservoir copies 3. The value the target actually gives up is what is added to the owner and
	/// the reservoir, and the next copy is scheduled one interval later.
	/// </summary>
	public void HandleTestPoints(int restReservoir, Config.Classroom.testPointCategories category) {
		int copyAmount = skillController.GetCopyAmount();
		if(restReservoir < skillController.GetCopyAmount()) {
			copyAmount = restReservoir;
		}
			
		int recalculateTestpoints = targetTestPoints.RecalculateTestPoints(copyAmount * -1, category);
		selfTestPoints.RecalculateTestPoints(recalculateTestpoints, category);
			
		endOfDelay = Singleton<TimeManager>.Instance.GetTime(true) + skillController.GetCopyInterval();
		reservoir.RecalculateReservoirPoints(recalculateTestpoints, category);
	}

	public void StartMoving() {
		animationEffect.GetAnimator().SetTrigger("hover");
		boxCollider.enabled = true;
		isMoving = true;
	}

	public void DronesMoving() {
		targetPositionDelta = targetPosition - transform.localPosition;
		// Arrival means within a squared distance of 10, about 3.16 units, so the drone stops
		// without overshooting exactly.
		if(targetPositionDelta.sqrMagnitude < 10) {		
			endOfDelay = Singleton<TimeManager>.Instance.GetTime(true) + skillController.GetCopyInterval();
			isMoving = false;
			dronesMode = true;

			// Sums over every category the smaller of the target's points and the reservoir's rest
			// for that category.
			int amount = 0;
			foreach(System.Collections.Generic.KeyValuePair<Config.Classroom.testPointCategories, int> pair in targetTestPoints.currenTestPoints) {
				if(reservoir.GetTestPointRestReservior(pair.Key) > pair.Value) {
					amount += pair.Value;
				}
				else {
					amount += reservoir.GetTestPointRestReservior(pair.Key);
				}
			}

			// Example: 7 points with a copy amount of 3 gives ceil(2.33) = 3 ticks, times the copy
			// interval.
			float progressTime = Mathf.Ceil((float) amount / (float) skillController.GetCopyAmount()) * skillController.GetCopyInterval();
			progressMarker = Singleton<ProgressbarManager>.Instance.RegisterMarker(Config.Character.uuids.Nerd, progressTime, Config.Skills.uuids.None);
		}
		else {
			float speed = skillController.GetDroneSpeed();
			moveDirection = targetPositionDelta.normalized * speed;
			// Moves at constant speed along the normalized direction, scaled by the time manager's
			// delta time.
			transform.Translate(moveDirection * Singleton<TimeManager>.Instance.GetDeltaTime(false), Space.Self);
		}
	}
}
