/*
 * Lets the character send drones to charmed targets and pair each drone with a test point
 * category. Execute enters the drones touch state, highlights every valid target and snapshots the
 * reservoir's per-category needs, and Update then turns each click into a raycast pick. A valid
 * pick spawns a drone through DronesStart and SetDroneData. The drone gets both test point
 * scripts, the reservoir, a target position and the chosen category, and starts moving after a
 * delay. When gathering from two targets at once is allowed and at least two categories are still
 * needed, the first drone leaves the mode open for a second pick, tracked by target,
 * secondTargetCheck and copyCategory.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class SkillDronesController : SkillDronesStorage, ISkillController {

	/// <summary>
	/// Abort raises this before the mode is torn down; being static, it reports aborts from every
	/// instance to every subscriber.
	/// </summary>
	public delegate void AbortEvent();
	public static event AbortEvent OnAbort;

	private Object dronesObject;
	private GameObject target;
	private GameObject simultaneouslyTarget;
	private TestPointScript selfTestPoints;
	private TestPointScript targetTestPoints;
	private TestPointScript simultaneouslyTargetTestPoints;
	private ReservoirScript reservoir;
	private AnimationScript animationScript;
	private CharacterMainController characterMainController;
	/// <summary>
	/// Snapshot of needed points per category, refreshed in ActivateDronesMode and read by
	/// GetSumOfNeededCategorys and GetCopyCategory.
	/// </summary>
	private Dictionary<Config.Classroom.testPointCategories,int> currentCategoryNeed = new Dictionary<Config.Classroom.testPointCategories, int>();
	/// <summary>
	/// Category chosen for the first drone; during the second pick IsValidTarget checks against it
	/// and GetCopyCategory skips it, so the two drones take different categories.
	/// </summary>
	private Config.Classroom.testPointCategories copyCategory;
	/// <summary>
	/// Objects given a glow by HighlightPossibleTargets; ResetCharacterStatus unhighlights them and
	/// DeactivateDronesMode empties the list.
	/// </summary>
	private List<GameObject> targetList = new List<GameObject>();
	/// <summary>
	/// True between the first drone of a pair and the end of the second pick; it switches
	/// IsValidTarget and CancelDronesMode to their second-pick behaviour.
	/// </summary>
	private bool secondTargetCheck = false;

	protected override void Awake () {
		base.Awake();
		reservoir = GetComponent<ReservoirScript>();
		characterMainController = GetComponent<CharacterMainController>();
		animationScript = characterMainController.GetAnimationScript();
		selfTestPoints = characterMainController.GetTestPointScript();
		// The prefab is loaded once here and instantiated for each drone in DronesStart.
		dronesObject = Resources.Load("Prefabs/Classroom/"+Config.Skill.Drones.droneName);
	}

	void Update () {
		// Clicks count only while unpaused and in the drones touch state; a miss or an invalid
		// object cancels the mode.
		if (!Singleton<GameManager>.Instance.IsPaused() && Singleton<TouchStateManager>.Instance.IsCurrentState(TouchStateManager.states.SkillDrones) && Input.GetMouseButtonDown(0)) {
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit hit;
			// Only colliders on the game layer (20) can be picked.
			if (Physics.Raycast(ray, out hit, Mathf.Infinity, Config.Layer.game)) {
				if (IsValidTarget(hit.collider.gameObject)) {
					// A second pick needs a first target and at least two still-needed categories;
					// if target is set and this test fails, a valid click falls through both
					// branches and does nothing.
					if(CanGatherSimultaneously() && target != null && GetSumOfNeededCategorys() > 1){
						simultaneouslyTarget = hit.collider.gameObject;
						DronesStart(simultaneouslyTarget,true);				
					}else if (target == null){
						target = hit.collider.gameObject;
						DronesStart(target,false);					
					}
				} else {
					CancelDronesMode();
				}
			} else {
				CancelDronesMode();
			}
		}
	}

	private void CancelDronesMode() {
		// With a first drone already out, only the second pick ends: the cooldown starts and the
		// first target stays held for its drone.
		if (secondTargetCheck && target != null) {
			Singleton<TouchStateManager>.Instance.ResetState(TouchStateManager.states.SkillDrones,0.1f);
			ResetCharacterStatus();
			ActivateCooldown(0);
		} else {
			// Without a first drone out, the whole mode is reset: touch state, highlights, targets
			// and the character's blocked status.
			DeactivateDronesMode(true);
		}
	}

	/// <summary>
	/// Each use is counted; from the twentieth use on, outside Practice missions, the 20-uses
	/// achievement flag is set.
	/// </summary>
	public void Execute(){
		ActivateDronesMode();
		AddingUsageCounter();
		if(GetUsageCounter() >= 20 && Singleton<GameManager>.Instance.GetMissionStorage().GetMissionType() != Config.Mission.types.Practice){
			Singleton<AchievementManager>.Instance.SetBooleanAchievementValue(Config.Achievements.uuids.MissionsUsedASkill20Times, true);
		}
	}

	/// <summary>
	/// A target needs a valid tag plus CharmingScript, TestPointScript and CharacterStatusScript;
	/// it must be charmed, hold test points, pass the reservoir check and not be Unavailable.
	/// </summary>
	private bool IsValidTarget (GameObject target) {
		if (target != null && IsValidTargetTag(target.tag)) {
			bool isCharmed = target.GetComponent<CharmingScript>().IsCharmed();
			TestPointScript singleTargetTestPoints = target.GetComponent<TestPointScript>();
			bool hasTestPoints = singleTargetTestPoints.HasTestPoints();
			CharacterStatusScript targetCharacterStatus = target.GetComponent<CharacterStatusScript>();
			bool hasNeededResources = false;
			// The first pick asks the reservoir with false and category A; the second passes true
			// and copyCategory, the first drone's category.
			if(!secondTargetCheck){
				hasNeededResources = reservoir.CanHandleGivenTestPoints(singleTargetTestPoints.currenTestPoints, false, Config.Classroom.testPointCategories.A);
			}else{
				hasNeededResources = reservoir.CanHandleGivenTestPoints(singleTargetTestPoints.currenTestPoints, true, copyCategory);
			}
			if (isCharmed && hasTestPoints && hasNeededResources && !targetCharacterStatus.HasStatus (CharacterStatusScript.status.Unavailable)) {
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// The needs snapshot is retaken on every activation, so the category counts used for this run
	/// reflect the reservoir at this moment.
	/// </summary>
	private void ActivateDronesMode() {
		Singleton<TouchStateManager>.Instance.SetState(TouchStateManager.states.SkillDrones);
		HighlightPossibleTargets();
		currentCategoryNeed = reservoir.GetTargetsNeededTestPointsSum();
	}

	/// <summary>
	/// Searches all objects with each valid tag and glows those IsValidTarget accepts; it runs
	/// again 0.5 s after a first drone of a pair, when the check uses the second-pick rules.
	/// </summary>
	private void HighlightPossibleTargets(){
		List<GameObject> validTargets = new List<GameObject>();

		foreach(string tag in GetValidTargetTags()){
			validTargets.AddRange(GameObject.FindGameObjectsWithTag(tag));
		}
		
		foreach(GameObject vt in validTargets){
			if(IsValidTarget(vt)){
				vt.GetComponent<VisualEffectScript>().ShowGlowHighlight(true);
				targetList.Add(vt);
			}
		}
	}

	/// <summary>
	/// A full reset also returns the touch state after 0.1 s and removes highlights; either way the
	/// character sits, targets lose their charm-delay override, and the skill is unset and
	/// unblocked.
	/// </summary>
	private void DeactivateDronesMode(bool completeReset = false) {
		secondTargetCheck = false;
		if (completeReset) {
			Singleton<TouchStateManager>.Instance.ResetState(TouchStateManager.states.SkillDrones,0.1f);
			ResetCharacterStatus();
		}
		animationScript.SetAnimation(Config.Animation.prefix.sit,0,null);
		if (target != null) {
			target.GetComponent<CharmingScript>().SetIgnoreCharmDelay(false);
			target = null;
			// The second target is released only inside this branch, when a first target exists.
			if (simultaneouslyTarget != null) {
				simultaneouslyTarget.GetComponent<CharmingScript>().SetIgnoreCharmDelay(false);
				simultaneouslyTarget = null;
			}
		}

		targetList.Clear();
		characterMainController.UnsetActiveSkill();
		characterMainController.SetBlockedStatus(false);
	}

	/// <summary>
	/// Pose and sound start only for the first drone; every drone's target gets its charm delay
	/// ignored while the drone is out.
	/// </summary>
	private void DronesStart (GameObject droneTarget, bool isSecondDrone = false) {
		if (!isSecondDrone) {
			animationScript.SetAnimation(Config.Animation.prefix.drones,0,null);
			MasterAudio.FireCustomEvent("Drone");
		}
		droneTarget.GetComponent<CharmingScript>().SetIgnoreCharmDelay(true);
		ResetCharacterStatus();
		// The pick ends here with no simultaneous gathering, fewer than two needed categories, or
		// a second drone; otherwise this is the first of a pair, e.g. needs A=3 and B=2 with
		// reservoir room in both give a sum of 2, so secondTargetCheck is set and targets
		// re-highlight after 0.5 s.
		if (!CanGatherSimultaneously() || (CanGatherSimultaneously() && GetSumOfNeededCategorys() < 2 || isSecondDrone)) {
			Singleton<TouchStateManager>.Instance.ResetState(TouchStateManager.states.SkillDrones,0);
			ActivateCooldown(0);
		}else if(CanGatherSimultaneously() && GetSumOfNeededCategorys() > 1 && !isSecondDrone){
			secondTargetCheck = true;
			SafeInvoke("HighlightPossibleTargets",0.5f);
		}
		GameObject drone = (GameObject) Instantiate(dronesObject);
		// For a second drone Update has already set simultaneouslyTarget, so GetCopyCategory picks
		// a category other than copyCategory and leaves copyCategory unchanged.
		SetDroneData (drone,droneTarget, GetCopyCategory(droneTarget));
		characterMainController.SetActiveSkill(uuid);
		characterMainController.SetBlockedStatus(true);
	}

	/// <summary>
	/// Setting the parent keeps the world transform, so the prefab's local scale is saved first and
	/// restored afterwards.
	/// </summary>
	private void SetDroneData (GameObject drone, GameObject target, Config.Classroom.testPointCategories copyCategory) {
		Vector3 localScale = drone.transform.localScale;
		drone.transform.parent = Singleton<ClassroomRendererManager>.Instance.rootCharacterObject.transform;
		Vector3 dronePosition = transform.localPosition;
		BoxCollider selfBoxCollider = characterMainController.GetBoxCollider();
		// The drone starts 30 units above the top of this character's box collider; the target
		// point below uses the same offset over the target's collider.
		dronePosition.y = dronePosition.y + selfBoxCollider.size.y + 30f;
		drone.transform.localPosition = dronePosition;
		drone.transform.localScale = localScale;

		// Target
		Vector3 targetPosition = target.transform.localPosition;
		BoxCollider targetBoxCollider = target.GetComponent<BoxCollider>();
		targetPosition.y = targetPosition.y + targetBoxCollider.size.y + 30f;
		TestPointScript targetTestScript = target.GetComponent<TestPointScript>();

		// Script
		DroneScript droneScript = drone.GetComponent<DroneScript>();
		droneScript.SetDroneScripts(this, selfTestPoints, targetTestScript,reservoir,targetPosition,copyCategory);
		// Movement begins 1.5 s later through StartDroneMoving.
		StartCoroutine(StartDroneMoving(droneScript));
	}

	private void ResetCharacterStatus(){
		foreach (GameObject vt in targetList){
			vt.GetComponent<VisualEffectScript>().HideGlowHighlight();
		}
	}

	/// <summary>
	/// True if any tagged object passes IsValidTarget while this character is at home and not
	/// cheating; with no tagged objects it returns false.
	/// </summary>
	public bool IsUsable () {
		List<GameObject> validTargets = new List<GameObject>();
		foreach(string tag in GetValidTargetTags()){
			validTargets.AddRange(GameObject.FindGameObjectsWithTag(tag));
		}

		foreach(GameObject vt in validTargets){
			if(IsValidTarget(vt) && characterMainController.GetPositionScript().CheckForHome() && !characterMainController.IsCheating()){
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// OnAbort fires before the reset, while the targets are still set.
	/// </summary>
	public void Abort () {
		if (OnAbort != null) {
			OnAbort();
		}
		DeactivateDronesMode(true);
	}

	/// <summary>
	/// Counts categories that are still needed and have reservoir room: needs A=2, B=0, C=1 with
	/// room 5 for A and 0 for C give 1.
	/// </summary>
	private int GetSumOfNeededCategorys(){
		int result = 0;
		foreach(KeyValuePair<Config.Classroom.testPointCategories,int> entry in currentCategoryNeed){	
			if(entry.Value > 0 && reservoir.GetTestPointRestReservior(entry.Key) > 0)
				result ++;
		}
		return result;
	}

	/// <summary>
	/// Walks currentCategoryNeed and returns the first category with reservoir room in which the
	/// target holds points; with a second target set, copyCategory is skipped and nothing is saved.
	/// If nothing matches, it logs and returns A.
	/// </summary>
	private Config.Classroom.testPointCategories GetCopyCategory (GameObject target, bool saveCopyCategory = true) {
		foreach(KeyValuePair<Config.Classroom.testPointCategories,int> entry in currentCategoryNeed){
			if(reservoir.GetTestPointRestReservior(entry.Key) > 0 && target.GetComponent<TestPointScript>().currenTestPoints.ContainsKey(entry.Key) && target.GetComponent<TestPointScript>().currenTestPoints[entry.Key] > 0){
				if(simultaneouslyTarget == null || (simultaneouslyTarget != null && entry.Key != copyCategory)){
					if (simultaneouslyTarget == null && saveCopyCategory)
						copyCategory = entry.Key;
					return entry.Key;
				}
			}
		}
		Debug.Log("Should never happen!");
		return Config.Classroom.testPointCategories.A;
	}

	/// <summary>
	/// Plays the attention sound and adds one detention point.
	/// </summary>
	public void Caught () {
		MasterAudio.FireCustomEvent("Attention");
		Singleton<DetentionPointsManager>.Instance.AddDetentionPoints(1);
	}

	private IEnumerator StartDroneMoving (DroneScript droneScript) {
		yield return new WaitForSeconds(1.5f);
		droneScript.StartMoving();
	}

	#region ISkill
	/// <summary>
	/// These explicit ISkillController members forward to the storage base class.
	/// </summary>
	float ISkillController.GetCooldownUntil(){
		return GetCooldownUntil();
	}
	
	int ISkillController.GetCharge(){
		return GetCharge();
	}
	
	Config.Skills.uuids ISkillController.GetUuid(){
		return GetUuid();
	}
	
	void ISkillController.Recalculate(){
		Recalculate();
	}
	#endregion
}
