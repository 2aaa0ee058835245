/*
 * Lets the character swat a charmed target in range and move its test points into this character's
 * own and into the reservoir. Execute enters the fly flap touch state, highlights valid targets
 * from the renderer manager and blocks the character; a click then either starts the swat or
 * resets the mode. FlyFlapStart starts the cooldown, faces the target, marks its test points as
 * processed and schedules CopyData 1.1 s later. CopyData moves the points per category through
 * HandleTestPoints and usually closes the mode. The target and its test point script stay in
 * fields between these two steps.
 */
using System.Collections.Generic;
using UnityEngine;

public class SkillFlyFlapController : SkillFlyFlapStorage, ISkillController {

	private GameObject target;
	private TestPointScript selfTestPoints;
	/// <summary>
	/// Set in FlyFlapStart and nulled on deactivation; CopyData does nothing while it is null.
	/// </summary>
	private TestPointScript targetTestPoints;
	private float endOfDelay;
	private ReservoirScript reservoir;
	private AnimationScript animationScript;
	private CharacterMainController characterMainController;
	private List<GameObject> targetList = new List<GameObject>();

	protected override void Awake () {
		base.Awake();
		reservoir = GetComponent<ReservoirScript>();
		characterMainController = GetComponent<CharacterMainController>();
		animationScript = characterMainController.GetAnimationScript();
	}

	void Update () {
		if (!Singleton<GameManager>.Instance.IsPaused() && Singleton<TouchStateManager>.Instance.IsCurrentState(TouchStateManager.states.SkillFlyFlap) && Input.GetMouseButtonDown(0)) {
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit hit;
			// Only colliders on the game layer (20) are hit.
			if (Physics.Raycast(ray, out hit, Mathf.Infinity, Config.Layer.game)) {
				if (IsValidTarget(hit.collider.gameObject)) {
					target = hit.collider.gameObject;
					FlyFlapStart();
				} else {
					DeactivateFlyFlapMode(true);
				}
			} else {
				DeactivateFlyFlapMode(true);
			}
		}
	}

	public void Execute(){
		ActivateFlyFlapMode();
		AddingUsageCounter();
		if(GetUsageCounter() >= 20 && Singleton<GameManager>.Instance.GetMissionStorage().GetMissionType() != Config.Mission.types.Practice){
			Singleton<AchievementManager>.Instance.SetBooleanAchievementValue(Config.Achievements.uuids.MissionsUsedASkill20Times, true);
		}
	}

	private bool IsValidTarget (GameObject target) {
		if (target != null && IsValidTargetTag(target.tag)) {
			// Range is measured from this character's map coordinate using the skill's field
			// range.
			bool isInRange = target.GetComponent<PositionScript>().IsInRange (GetFieldRange(),GetComponent<PositionScript>().GetMapCoordinate(), false);
			bool isCharmed = target.GetComponent<CharmingScript>().IsCharmed();
			TestPointScript targetTestPoints = target.GetComponent<TestPointScript>();
			CharacterStatusScript targetCharacterStatus = target.GetComponent<CharacterStatusScript>();
			bool hasTestPoints = targetTestPoints.HasTestPoints();
			bool hasNeededResources = reservoir.CanHandleGivenTestPoints(targetTestPoints.currenTestPoints, false, Config.Classroom.testPointCategories.A);
			if (isInRange && isCharmed && hasTestPoints && hasNeededResources && !targetCharacterStatus.HasStatus (CharacterStatusScript.status.Unavailable)) {
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// Candidates come from the renderer manager's per-tag lists; a tag with no list is skipped.
	/// </summary>
	private void ActivateFlyFlapMode() {
		Singleton<TouchStateManager>.Instance.SetState(TouchStateManager.states.SkillFlyFlap);
		List<GameObject> validTargets = new List<GameObject>();
		foreach(string tag in GetValidTargetTags()){
			List<GameObject> tempTargets = Singleton<ClassroomRendererManager>.Instance.GetCharacterByTag(tag);
			if (tempTargets != null) {
				validTargets.AddRange(tempTargets);
			}
		}
		foreach(GameObject vt in validTargets){
			if(IsValidTarget(vt)){
				vt.GetComponent<VisualEffectScript>().ShowGlowHighlight(true);
				targetList.Add(vt);
			}
		}
		// The character stays blocked until DeactivateFlyFlapMode.
		characterMainController.SetBlockedStatus(true);
	}

	private void DeactivateFlyFlapMode(bool completeReset = false) {
		if (completeReset) {
			Singleton<TouchStateManager>.Instance.ResetState(TouchStateManager.states.SkillFlyFlap,0.1f);
			ResetCharacterStatus();
		}
		// Switches to sitting, facing RightUp, only when not already sitting, so an existing sit
		// pose is left alone.
		if(animationScript.GetCurrentAnimationPrefix() != Config.Animation.prefix.sit){
			float animiationDegree = Config.Animation.directionDegree[Config.Animation.directions.RightUp];
			animationScript.SetAnimation(Config.Animation.prefix.sit,animiationDegree,null);
		}
		if (target != null) {
			target.GetComponent<CharmingScript>().SetIgnoreCharmDelay(false);
			// Clears the processed flag that FlyFlapStart set.
			targetTestPoints.SetIsProcessed(false);
			target = null;
			targetTestPoints = null;
		}
		targetList.Clear();
		characterMainController.UnsetActiveSkill();
		characterMainController.SetBlockedStatus(false);
	}

	//FlyFlap Skill

	private void FlyFlapStart () {
		characterMainController.SetActiveSkill(uuid);
		ActivateCooldown(0);
		target.GetComponent<CharmingScript>().SetIgnoreCharmDelay(true);
		Singleton<TouchStateManager>.Instance.ResetState(TouchStateManager.states.SkillFlyFlap,0);
		ResetCharacterStatus();
		// Faces the target's map coordinate before playing the swat animation.
		float animiationDegree = animationScript.GiveViewDirection(target.GetComponent<PositionScript>().GetMapCoordinate(), false);
		animationScript.SetAnimation(Config.Animation.prefix.flyFlap,animiationDegree,null);
		selfTestPoints = characterMainController.GetTestPointScript();
		targetTestPoints = target.GetComponent<TestPointScript>();
		targetTestPoints.SetIsProcessed(true);
		ResetCharacterStatus();
		MasterAudio.FireCustomEvent("FlyFlap");
		// The transfer waits 1.1 s; an Abort in between nulls targetTestPoints, and CopyData then
		// does nothing.
		SafeInvoke("CopyData", 1.1f);
	}
	
	private void CopyData () {
		if(targetTestPoints != null){
			List<Config.Classroom.testPointCategories> presentCategorys = new List<Config.Classroom.testPointCategories>();
			// Collects categories in which the target has points and the reservoir has room: all
			// of them with simultaneous gathering, otherwise only the first one found.
			foreach (KeyValuePair<Config.Classroom.testPointCategories, int> entry in targetTestPoints.currenTestPoints) {
				if(entry.Value > 0){
					int restReservoir = reservoir.GetTestPointRestReservior(entry.Key);
					if(restReservoir > 0){
						if(CanGatherSimultaneously()){
							presentCategorys.Add(entry.Key);
						}
						if(!CanGatherSimultaneously()){
							presentCategorys.Add(entry.Key);
							break;
						}
					}
				}
			}
			if(presentCategorys.Count > 0){
				HandleTestPoints(reservoir.GetTestPointRestReservior(presentCategorys[0]),presentCategorys[0]);
				if(presentCategorys.Count > 1){
					for(int i =1; i < presentCategorys.Count; i++){
						HandleTestPoints(reservoir.GetTestPointRestReservior(presentCategorys[i]),presentCategorys[i]);
					}
				}
				// The mode stays open only when the target still has points, the reservoir can
				// still take them and simultaneous gathering is allowed; any other outcome
				// deactivates without a full reset, since FlyFlapStart already reset the touch
				// state.
				if(!targetTestPoints.HasTestPoints() || !reservoir.CanHandleGivenTestPoints(targetTestPoints.currenTestPoints, false, Config.Classroom.testPointCategories.A) || (reservoir.CanHandleGivenTestPoints(targetTestPoints.currenTestPoints, false, Config.Classroom.testPointCategories.A) && !CanGatherSimultaneously())){
					DeactivateFlyFlapMode();
				}
			}else{
				DeactivateFlyFlapMode();
			}
		}
	}
	
	/// <summary>
	/// Asks the target to lose the reservoir's remaining room in that category, so room 4 becomes
	/// -4, and adds the amount the target's recalculation returns, not restReservoir, to this
	/// character and to the reservoir.
	/// </summary>
	public void HandleTestPoints (int restReservoir, Config.Classroom.testPointCategories category) {
		int substractValue = restReservoir;
		int testPointsToLoad = targetTestPoints.RecalculateTestPoints (substractValue * -1, category);
		selfTestPoints.RecalculateTestPoints (testPointsToLoad, category);
		reservoir.RecalculateReservoirPoints (testPointsToLoad, category,false);
	}

	private void ResetCharacterStatus(){
		foreach (GameObject vt in targetList){
			vt.GetComponent<VisualEffectScript>().HideGlowHighlight();
		}
	}

	/// <summary>
	/// True if any candidate passes IsValidTarget while this character is at home and not cheating;
	/// with no candidates it returns false.
	/// </summary>
	public bool IsUsable () {
		List<GameObject> validTargets = new List<GameObject>();
		foreach(string tag in GetValidTargetTags()){
			List<GameObject> tempTargets = Singleton<ClassroomRendererManager>.Instance.GetCharacterByTag(tag);
			if (tempTargets != null) {
				validTargets.AddRange(tempTargets);
			}
		}
		foreach(GameObject vt in validTargets){
			if(IsValidTarget(vt) && characterMainController.GetPositionScript().CheckForHome() && !characterMainController.IsCheating()){
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// Aborting performs the full reset, including touch state and highlights.
	/// </summary>
	public void Abort () {
		DeactivateFlyFlapMode(true);
	}

	#region ISkill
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
