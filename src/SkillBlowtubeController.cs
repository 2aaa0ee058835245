/*
 * Runs the blowtube skill as a click-to-aim mode. Execute enters the mode and marks every valid
 * target with a crosshair or a tutorial marker. Update then reads clicks through a game-layer
 * raycast and either shoots, plays a denial sound or leaves the mode. A shot is tracked by the
 * timestamps shootHitsTarget and bounceHitsTarget, which each unpaused frame compares with
 * TimeManager time; zero means nothing is pending. On a hit the target is distracted, and if the
 * skill can bounce, at most one nearby character is scheduled for a second, separate distraction.
 */
using UnityEngine;
using System.Collections.Generic;

public class SkillBlowtubeController : SkillBlowtubeStorage, ISkillController
{
	/// <summary>
	/// Game time when the dart lands; 0 means no shot is in flight.
	/// </summary>
	private float shootHitsTarget;
	/// <summary>
	/// Game time when the bounce lands on bounceTarget; 0 means none is pending.
	/// </summary>
	private float bounceHitsTarget;
	private GameObject target;
	private GameObject bounceTarget;
	private CharacterMainController characterMainController;
	private AnimationScript animationScript;
	/// <summary>
	/// Set from Shoot until the hit or a reset. While set, clicks neither shoot nor leave the mode,
	/// though undistractable targets still play the denial sound.
	/// </summary>
	private bool isInShoot;
	/// <summary>
	/// Characters given markers by ActivateShootMode; DeactivateShootMode hides their markers and
	/// empties the list.
	/// </summary>
	private List<GameObject> targetList = new List<GameObject>();
	
	protected override void Awake()
	{
		base.Awake();
		
		characterMainController = GetComponent<CharacterMainController>();
		animationScript = characterMainController.GetAnimationScript();
	}
	
	private void Update () 
	{
		if(Singleton<GameManager>.Instance.IsPaused() == false) {
			if (Singleton<TouchStateManager>.Instance.IsCurrentState(TouchStateManager.states.SkillBlowtube) && Input.GetMouseButtonDown(0)) {
				Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
				RaycastHit hit;
				
				// The raycast only tests the game layer (20); a click that misses every
				// layer-20 collider leaves shoot mode.
				if (Physics.Raycast(ray, out hit, Mathf.Infinity, Config.Layer.game)) {
					
					// The branch order matters. An undistractable target gets a sound instead of a
					// shot, and an invalid click only leaves the mode when no shot is in flight.
					if (IsValidTarget(hit.collider.gameObject) && isInShoot == false && IsTargetUndistractable(hit.collider.gameObject) == false) { 
						target = hit.collider.gameObject;
						Shoot();
					}
					else if (IsTargetUndistractable(hit.collider.gameObject)) {
						MasterAudio.FireCustomEvent("Denied");
					}
					else if (IsValidTarget(hit.collider.gameObject) == false && isInShoot == false) { 
						DeactivateShootMode();
					}
				}
				else {
					DeactivateShootMode();
				}	
			}
			
			// Each timer fires once its time has passed, and its handler sets it back to 0.
			if (shootHitsTarget != 0 && shootHitsTarget <= Singleton<TimeManager>.Instance.GetTime()) { 	
				ShootHitsTarget();
			}
			
			if (bounceHitsTarget != 0 && bounceHitsTarget <= Singleton<TimeManager>.Instance.GetTime()) { 	
				BounceHitsTarget();
			}
		}
	}
	
	/// <summary>
	/// Only a TeacherScript with a skill component can be undistractable; any other object returns
	/// false.
	/// </summary>
	private bool IsTargetUndistractable(GameObject target) {
		bool status = false;
		
		TeacherScript targetScript = target.GetComponent<TeacherScript>();
		
		if (targetScript != null && targetScript.GetSkillComponent() !=null) {
			status = targetScript.GetSkillComponent().IsUnDistractable();
		}	
		
		return status;
	}
	
	
	public void Execute()
	{
		ActivateShootMode();
		if (Singleton<TutorialManager>.Instance.IsInTutorial())
		{
			Singleton<TutorialManager>.Instance.SetActionDone(Config.Tutorial.actionNames.SkillBlowtubeSelected);
		}

		// generate achievement for using skills
		AddingUsageCounter();
		
		if (GetUsageCounter() >= 20 && Singleton<GameManager>.Instance.GetMissionStorage().GetMissionType() != Config.Mission.types.Practice) 
			Singleton<AchievementManager>.Instance.SetBooleanAchievementValue(Config.Achievements.uuids.MissionsUsedASkill20Times, true);		
	}
	
	private bool IsValidTarget(GameObject target)
	{
		if (target != null	&& IsValidTargetTag(target.tag))
			return true;
		return false;		
	}
	
	private void ShootHitsTarget()
	{
		
		if (target != null) {
			animationScript.SetAnimation(Config.Animation.prefix.sit);
			target.GetComponent<VisualEffectScript>().Distract(GetDistractionDuration(), "hit");
			if (CanBounce())
			{
				List<GameObject> characterInField = new List<GameObject>();
				
				foreach (string tag in GetValidTargetTags()){
					characterInField.AddRange(GameObject.FindGameObjectsWithTag(tag));
				}
				foreach (GameObject bounceTarget in characterInField)
				{
					// Takes the first character, in tag order, that is not the hit target and is
					// within bounce range of it; the break limits this to one bounce. The loop
					// variable shadows the field, hence this.bounceTarget.
					if (bounceTarget.GetInstanceID() != target.GetInstanceID()
					    && target.GetComponent<PositionScript>().IsInRange(GetBounceFieldRange(),bounceTarget.GetComponent<PositionScript>().GetMapCoordinate(), false))
					{
							bounceHitsTarget = Singleton<TimeManager>.Instance.GetTime() + GetTimeOfFlight();
							this.bounceTarget = bounceTarget;
							break;
					}
				}
			}
		}
		
		// Shot state is cleared even when target was already null.
		target = null;
		isInShoot = false;
		shootHitsTarget = 0;
	}
	
	private void BounceHitsTarget()
	{
		// The timer is zeroed before the distraction so it fires only once.
		bounceHitsTarget = 0;
		bounceTarget.GetComponent<VisualEffectScript>().Distract(GetBounceDistrationDuration(),"hit");
		bounceTarget = null;
	}
	
	private void Shoot()
	{	
		characterMainController.SetActiveSkill(uuid);
		
		isInShoot = true;
		
		// A target with a smaller map x than the shooter is on the left and gets the left-facing
		// animation.
		if (target.GetComponent<PositionScript>().GetMapCoordinate().x < characterMainController.GetPositionScript().GetMapCoordinate().x) {
			animationScript.SetAnimation(Config.Animation.prefix.blowtubeLeft);
		}
		else {
			animationScript.SetAnimation(Config.Animation.prefix.blowtube);
		}
		
		// For example, time 12.0 and a flight time of 0.8 put the hit at 12.8.
		shootHitsTarget = Singleton<TimeManager>.Instance.GetTime() + GetTimeOfFlight();
		MasterAudio.FireCustomEvent("BlowtubeShoot");
		MasterAudio.FireCustomEvent("CharacterClick");
		
		ActivateCooldown();
		
		// make crosshair disapear
		foreach (GameObject tmpTarget in targetList)
		{
			if (tmpTarget != null) { 
				tmpTarget.GetComponent<VisualEffectScript>().HideMarker(false);
			}
		}
		
		// make sit animation after half a second and then deactivate shoot mode
		SafeInvoke("DeactivateShootMode", 0.5f);
	}
	
	/*
	 * Activates the shoot mode, targets a person when clicked on a person
	 */
	private void ActivateShootMode()
	{
		Singleton<TouchStateManager>.Instance.SetState(TouchStateManager.states.SkillBlowtube);
		
		foreach (string tag in GetValidTargetTags())
		{
			// Appends to targetList without clearing it; DeactivateShootMode is what empties the
			// list.
			List<GameObject> temp = Singleton<ClassroomRendererManager>.Instance.GetCharacterByTag(tag);
			if (temp != null)
			{	
				for (int i = 0; i < temp.Count; i++)
				{	
					targetList.Add(temp[i]);
				}		
			}
		}
		
		// set crosshairs
		foreach (GameObject tmpTarget in targetList)
		{
			// In the tutorial, with IsStep true for 1_1_1 and false for 1_8_15, targets get a
			// tutorial tap marker with fixed depth, position and scale instead of the crosshair.
			if (Singleton<TutorialManager>.Instance.IsInTutorial() && Singleton<TutorialManager>.Instance.IsStep("1_1_1") && Singleton<TutorialManager>.Instance.IsStep("1_8_15") == false) {
				VisualEffectScript tmpVisualEffect = tmpTarget.GetComponent<VisualEffectScript>();
				tmpVisualEffect.ShowTutorialMarker(VisualEffectScript.effect.MarkerTutorialTap, true, MapTileScript.effect.None, true);	
				tmpVisualEffect.SetTutorialMarkerDepth(1000);
					
				tmpVisualEffect.SetTutorialMarkerPosition(Config.Tutorial.highlightPositions["SkillTargetHighlight"]);
				tmpVisualEffect.SetTutorialMarkerScale(Config.Tutorial.highlightScale["SkillTargetHighlight"]);
			}
			else
			{
				VisualEffectScript tmpVisualEffect = tmpTarget.GetComponent<VisualEffectScript>();	
				tmpVisualEffect.ShowMarker(VisualEffectScript.effect.MarkerCrosshair, false);

				// Teacher markers are looked up by object name, other characters by tag.
				if (tmpTarget.tag == "Teacher") {
					tmpVisualEffect.SetMarkerPosition(Config.Skill.Blowtube.markerPositions[tmpTarget.name]);
				}
				else {
					tmpVisualEffect.SetMarkerPosition(Config.Skill.Blowtube.markerPositions[tmpTarget.tag]);
				}
			}
		}
	}
	
	/* 
	 * Deactivates the shoot mode
	 */
	private void DeactivateShootMode()
	{
		// Cancels the delayed deactivation scheduled by Shoot, then resets the touch state with a
		// 0.1 delay.
		SafeCancelInvoke();
		Singleton<TouchStateManager>.Instance.ResetState(TouchStateManager.states.SkillBlowtube, 0.1f);
		
		target = null;
		isInShoot = false;
		shootHitsTarget = 0;
		
		animationScript.SetAnimation(Config.Animation.prefix.sit);
		
		// make crosshair disapear
		foreach (GameObject tmpTarget in targetList)
		{
			// Uses the same tutorial test as ActivateShootMode but against step 1_14_6, hiding the
			// tutorial marker instead of the crosshair.
			if (Singleton<TutorialManager>.Instance.IsInTutorial() && Singleton<TutorialManager>.Instance.IsStep("1_1_1") && Singleton<TutorialManager>.Instance.IsStep("1_14_6") == false) {
				tmpTarget.GetComponent<VisualEffectScript>().HideTutorialMarker();
			}		
			else if (tmpTarget != null) { 
				tmpTarget.GetComponent<VisualEffectScript>().HideMarker(false);
			}
		}
		targetList.Clear();
		
		characterMainController.UnsetActiveSkill();
	}

	
	public bool IsUsable()
	{
		// Usable only while the character is at home and not cheating.
		if (characterMainController.GetPositionScript().CheckForHome() && characterMainController.IsCheating() == false) {
			return true;
		}
		return false;
	}
	
	public void Abort()
	{
		DeactivateShootMode();
		animationScript.SetAnimation(Config.Animation.prefix.sit);
	}
	
	
	
	/******** implementing interface ********/
	
	float ISkillController.GetCooldownUntil()
	{
		return GetCooldownUntil();
	} 
	
	int ISkillController.GetCharge()
	{
		return GetCharge();
	} 

	Config.Skills.uuids ISkillController.GetUuid()
	{
		return GetUuid();
	}
	
	void ISkillController.Recalculate()
	{
		Recalculate();
	}
	
}
