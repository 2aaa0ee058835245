/*
 * Places fire crackers at the character's current map cell and tracks them until they are picked
 * up or used. Execute enters the fire cracker touch state, marks the skill active and tries to
 * place one right away. Placement costs one charge and starts the cooldown, and the mode closes
 * 0.6 s later whether or not a cracker was placed. Each cracker is kept both in a list and in a
 * dictionary keyed by map coordinate, so one cell holds at most one cracker. The placed object's
 * SkillFireCrackerObstacleController calls back to return the charge on pickup or to drop tracking
 * when the cracker is used.
 */
using UnityEngine;
using System.Collections.Generic;

public class SkillFireCrackerController : SkillFireCrackerStorage, ISkillController {
	

	private Object crackerObject;
	private CharacterMainController characterMainController;
	private AnimationScript animationScript;
	private PositionScript positionScript;
	private List<GameObject> fireCrackerObjectList = new List<GameObject> ();
	/// <summary>
	/// Maps a map cell to the cracker on it; PlaceCracker and IsUsable refuse cells already
	/// present.
	/// </summary>
	private Dictionary<Vector2,GameObject> fireCrackerPositionDictionary = new Dictionary<Vector2, GameObject>();


	protected override void Awake () {
		base.Awake();
		characterMainController = GetComponent<CharacterMainController>();
		positionScript = GetComponent<PositionScript>();
		animationScript = characterMainController.GetAnimationScript();
		crackerObject = Resources.Load("Prefabs/Classroom/"+ Config.Skill.FireCracker.crackerName);
	}

	public void Execute(){
		ActivateFireCrackerMode();
		AddingUsageCounter();
		if(GetUsageCounter() >= 20 && Singleton<GameManager>.Instance.GetMissionStorage().GetMissionType() != Config.Mission.types.Practice){
			Singleton<AchievementManager>.Instance.SetBooleanAchievementValue(Config.Achievements.uuids.MissionsUsedASkill20Times, true);
		}
	}

	private void PlaceCracker () {
		// Nothing is placed without charge or on an occupied cell, but the delayed close at the
		// end still runs.
		if (HaveEnoughCracker() && !fireCrackerPositionDictionary.ContainsKey(positionScript.GetMapCoordinate())) {
			animationScript.SetAnimation(Config.Animation.prefix.fireCracker,0,null);
			MasterAudio.FireCustomEvent("CharacterClick");
			GameObject newCracker = (GameObject) Instantiate(crackerObject);
			fireCrackerObjectList.Add(newCracker);
			fireCrackerPositionDictionary.Add(positionScript.GetMapCoordinate(),newCracker);
			Vector3 localScale = newCracker.transform.localScale;
			newCracker.transform.parent = Singleton<ClassroomRendererManager>.Instance.rootCharacterObject.transform;
			Vector3 crackerPosition = transform.localPosition;
			// The cracker sits 15 units above the character's local position.
			crackerPosition.y = crackerPosition.y + 15f;
			newCracker.transform.localPosition = crackerPosition;
			newCracker.transform.localScale = localScale;
			SkillFireCrackerObstacleController controller = newCracker.GetComponent<SkillFireCrackerObstacleController>();
			controller.SetSkillController(this);
			controller.SetDepthValue(positionScript.GetCurrentZIndexDepth());
			// The prefab's name doubles as the key for its XML animation.
			SetAnimationOfFireCracker(newCracker,crackerObject.name);
			UpdateCharge(-1);
			ActivateCooldown(0);
		}
		SafeInvoke("DeactivateShootMode",0.6f);
	}

	private void SetAnimationOfFireCracker(GameObject firecracker,string animationIdentiefier){
		XMLAnimationLoader xmlLoader = new XMLAnimationLoader();
		xmlLoader.LoadAnimationFromXML(animationIdentiefier);
		AnimationScript animationScript = firecracker.GetComponent<AnimationScript>();
		animationScript.StartAnimationScript(animationIdentiefier);
	}

	public void PickUpCracker(GameObject cracker){
		UpdateCharge(1);
		RemoveCrackerFromTrackingLists(cracker);
	}

	/// <summary>
	/// Finds the cracker's cell by instance ID; (-1,-1) means not found and leaves the dictionary
	/// alone, while the list removal always runs.
	/// </summary>
	public	void RemoveCrackerFromTrackingLists (GameObject cracker) {
		Vector2 positionToRemove = new Vector2(-1,-1); 
		foreach (KeyValuePair<Vector2, GameObject> position in fireCrackerPositionDictionary) {
			if (cracker.GetInstanceID() == position.Value.GetInstanceID()) {
				positionToRemove = position.Key;
			}
		}
		if (positionToRemove.x != -1 && positionToRemove.y != -1) {
			fireCrackerPositionDictionary.Remove(positionToRemove);
		}
		fireCrackerObjectList.Remove(cracker);
	}

	private void ActivateFireCrackerMode(){
		Singleton<TouchStateManager>.Instance.SetState(TouchStateManager.states.SkillFireCracker);
		characterMainController.SetActiveSkill(uuid);
		PlaceCracker();
	}

	private void DeactivateShootMode(){
		Singleton<TouchStateManager>.Instance.ResetState(TouchStateManager.states.SkillFireCracker,0.1f);
		animationScript.SetAnimation(Config.Animation.prefix.stand,0f,null);
		characterMainController.UnsetActiveSkill();
	}

	/// <summary>
	/// Usable only away from home, with charge, on a free cell and while not cheating.
	/// </summary>
	public bool IsUsable () {
		if(!characterMainController.GetPositionScript().CheckForHome() && HaveEnoughCracker() && !fireCrackerPositionDictionary.ContainsKey(positionScript.GetMapCoordinate()) && !characterMainController.IsCheating()){
			return true;
		}else{
			return false;
		}
	}
	
	/// <summary>
	/// Closes the mode at once instead of waiting for the 0.6 s call.
	/// </summary>
	public void Abort () {
		DeactivateShootMode();
		animationScript.SetAnimation(Config.Animation.prefix.stand,0f,null);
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
