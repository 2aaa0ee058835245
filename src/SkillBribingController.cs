/*
 * Runs the bribe skill. Execute highlights every valid target in range; a click on one starts a
 * timed bribe, while any other click ends the mode. While bribeMode is set, Update calls
 * BribePupil each time endOfDelay passes, adding charm points until the target is charmed or no
 * longer eligible. DeactivateBribeMode then unblocks the character, removes the progress marker
 * and destroys the money effect. The money prefab is spawned hidden above the target at the start
 * and shown a second later with the sit animation.
 */
using UnityEngine;
using System.Collections.Generic;

public class SkillBribingController : SkillBribingStorage, ISkillController
{
	
	private GameObject target;
	private bool bribeMode = false;
	private CharmingScript targetCharmingScript;
	/// <summary>
	/// Game time of the next installment. BribeStart leaves it as is, so the first installment runs
	/// once the stored time is past.
	/// </summary>
	private float endOfDelay;
	private AnimationScript animationScript;
	private PositionScript positionScript;
	private CharacterMainController characterMainController;
	private GameObject moneyRain;
	private List<GameObject> targetList = new List<GameObject>();
	private ProgressbarMarkerScript progressMarker;

	protected override void Awake()
	{
		base.Awake();
		animationScript = GetComponent<AnimationScript>();
		positionScript = GetComponent<PositionScript>();
		characterMainController = GetComponent<CharacterMainController>();
	}
		
	private void Update () 
	{
		if(Singleton<GameManager>.Instance.IsPaused() == false) {
			if (Singleton<TouchStateManager>.Instance.IsCurrentState(TouchStateManager.states.SkillBribing) && Input.GetMouseButtonDown(0)) {
				Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
				RaycastHit hit;
				if (Physics.Raycast (ray, out hit, Mathf.Infinity, Config.Layer.game)) {
					target = hit.collider.gameObject;
					if (IsValidTarget(target)) {
						BribeStart();
					}
					else { 
						DeactivateBribeMode(true);
					}
				}				
				else {
					DeactivateBribeMode(true);
				}
			}
			if (bribeMode && endOfDelay <= Singleton<TimeManager>.Instance.GetTime()) {
				BribePupil();
			}
		}
	}
	
	public void Execute()
	{
		ActivateBribeMode();

		// generate achievement for using skills
		AddingUsageCounter();
		
		if (GetUsageCounter() >= 20 && Singleton<GameManager>.Instance.GetMissionStorage().GetMissionType() != Config.Mission.types.Practice) 
			Singleton<AchievementManager>.Instance.SetBooleanAchievementValue(Config.Achievements.uuids.MissionsUsedASkill20Times, true);
	}
	
	private bool IsValidTarget(GameObject target)
	{
		// PartyMember objects are excluded even when their tag is otherwise valid. A target must
		// also be within GetFieldRange of this character and be neither charmed nor blocked.
		if (target != null && target.tag != "PartyMember" && IsValidTargetTag(target.tag))
		{
			int range = GetFieldRange();
			bool IsInZone = target.GetComponent<PositionScript>().IsInRange(range, positionScript.GetMapCoordinate(), false);
			CharmingScript charmingScript = target.GetComponent<CharmingScript>();
			bool IsCharmed = charmingScript.IsCharmed();
			bool IsBlocked = charmingScript.IsBlocked();
			if (IsInZone  && !IsCharmed && !IsBlocked)
				return true;
		}
		return false;
	}
	
	private void ActivateBribeMode()
	{
		Singleton<TouchStateManager>.Instance.SetState(TouchStateManager.states.SkillBribing);		
		List<GameObject> tempList = new List<GameObject>();
		foreach (string tag in GetValidTargetTags())
		{
			List<GameObject> temp = Singleton<ClassroomRendererManager>.Instance.GetCharacterByTag(tag);
			if (temp != null)
			{	tempList.AddRange(temp);
			}
		}
		
		foreach (GameObject target in tempList)
		{
			if (IsValidTarget(target))
			{
				target.GetComponent<VisualEffectScript>().ShowGlowHighlight(true);
				// Only highlighted targets are kept, so ResetCharacterStatus removes exactly these
				// glows.
				targetList.Add(target);
			}
		}
	}
	
	/// <summary>
	/// A complete reset also resets the touch state and glow highlights; BribePupil passes false
	/// because BribeStart already did both.
	/// </summary>
	private void DeactivateBribeMode(bool completeReset = false)
	{
		SafeCancelInvoke();	
		if (completeReset)
		{
			Singleton<TouchStateManager>.Instance.ResetState(TouchStateManager.states.SkillBribing, 0.1f);
			ResetCharacterStatus();
		}	
		
		animationScript.SetAnimation(Config.Animation.prefix.sit);
		
		targetList.Clear();
		 
		bribeMode = false;
		
		GetComponent<CharacterMainController>().UnsetActiveSkill();
		
		characterMainController.SetBlockedStatus(false);
		
		Singleton<ProgressbarManager>.Instance.UnregisterMarker(progressMarker);
		
		Invoke("DeststroyMoney", 1f);
	}
	
	private void BribeStart()
	{
		GetComponent<CharacterMainController>().SetActiveSkill(uuid);
		
		characterMainController.SetBlockedStatus(true);
		
		ActivateCooldown();
		
		bribeMode = true;
		
		// The bribe touch state is left at once and the highlights are cleared, so no further
		// target clicks are read while the bribe runs.
		Singleton<TouchStateManager>.Instance.ResetState(TouchStateManager.states.SkillBribing, 0);
		ResetCharacterStatus();

		animationScript.SetAnimation(Config.Animation.prefix.bribing);
		
		// After one second the sit animation replaces the bribing one and the hidden money effect
		// is shown.
		SafeInvoke("ExecuteSitAnimation", 1f);

		targetCharmingScript = target.GetComponent<CharmingScript>();
		target.GetComponent<CharacterStatusScript>().RemoveStatus(CharacterStatusScript.status.Highlighted);

		MasterAudio.FireCustomEvent("CharacterClick");
		MasterAudio.FireCustomEvent("Bribing");
		
		CreateMoneyRain();
		
		// The marker length is the number of installments times the interval. For example, a
		// maximum of 100 points, an amount of 30 and an interval of 2 give floor(3.33) = 3, so 6
		// seconds.
		float interval = Mathf.Floor(Config.Classroom.maxCharmPoints / GetBribingAmount()) * GetBribingInterval();
		progressMarker = Singleton<ProgressbarManager>.Instance.RegisterMarker(characterMainController.GetUuid(), interval, Config.Skills.uuids.None);
	}
	
	private void ExecuteSitAnimation()
	{
		animationScript.SetAnimation(Config.Animation.prefix.sit);
		
		ExecuteMoneyRain();
	}
	private void ExecuteMoneyRain()
	{
		
		// Does nothing once the effect is gone; the effect starts inactive and is only activated
		// here.
		if (moneyRain != null)	{
			moneyRain.SetActive(true);
			XMLAnimationLoader xmlAnimationLoader = new XMLAnimationLoader();
			xmlAnimationLoader.LoadAnimationFromXML("Money");
			AnimationScript animationScript = moneyRain.GetComponent<AnimationScript>();
	    	animationScript.StartAnimationScript("Money");
		}
	}
	
	private void DeststroyMoney()
	{
		if (moneyRain != null)	{
			Destroy(moneyRain);
		}
	}
	
	private void CreateMoneyRain()
	{
		
		Vector3 targetPos = target.transform.localPosition;
		BoxCollider boxCollider = target.GetComponent<BoxCollider>();
		// Raises the effect by the height of the target's box collider so it appears above the
		// character.
		targetPos.y = targetPos.y + boxCollider.size.y;
		Object moneyObject = Resources.Load("Prefabs/Classroom/Money");
        moneyRain = (GameObject)Instantiate(moneyObject);
        moneyRain.SetActive(false);
        
        // Scale is read before reparenting and written back after it, since changing
        // transform.parent keeps the world scale.
        Vector3 tmpLocalScale = moneyRain.transform.localScale;
		moneyRain.transform.parent = Singleton<ClassroomRendererManager>.Instance.rootCharacterObject.transform;
		moneyRain.transform.localScale = tmpLocalScale;
		moneyRain.transform.localPosition = targetPos;
		
	}
	
	private void ResetCharacterStatus()
	{
		foreach (GameObject target in targetList)
		{
			target.GetComponent<VisualEffectScript>().HideGlowHighlight();
		}
	}
	
	private void BribePupil()
	{
		// Continues only while the target is uncharmed and not above its maximum points; otherwise
		// the mode ends without a complete reset.
		if (!targetCharmingScript.IsCharmed() && targetCharmingScript.GetCurrentCharmingPoints() <= targetCharmingScript.GetMaxCharmingPoints())
		{	
			targetCharmingScript.AddCharmingPoints(GetBribingAmount());	
						
			endOfDelay = Singleton<TimeManager>.Instance.GetTime() + GetBribingInterval();
			
			if (targetCharmingScript.IsCharmed()) {

				// A charmed target that still has test points stays charmed for the bribing
				// duration. One without test points shows a sorry text and gets
				// SetPermanentCharmingStatus(true, false).
				if (target.GetComponent<TestPointScript>().HasTestPoints()) {
					targetCharmingScript.SetCharmDelay(GetBribingDuration());
				}
				else {
					target.GetComponent<VisualEffectScript>().TriggerEffectText("sorry");
					targetCharmingScript.SetPermanentCharmingStatus(true, false);
				}
				
				// Ends the bribe at once by destroying the money and leaving the mode without a
				// complete reset, then asks the radial menu to re-run its usability checks.
				DeststroyMoney();
				DeactivateBribeMode(false);
				Singleton<ClassroomManager>.Instance.radialMenu.ExecuteUsableCheck();
			}
		}
		else {
			DeactivateBribeMode(false);
		}
	}
	
	public bool IsUsable()
	{
		bool isValid = false;
		List<GameObject> tempList = new List<GameObject>();
		foreach (string tag in GetValidTargetTags())
		{
			List<GameObject> temp = Singleton<ClassroomRendererManager>.Instance.GetCharacterByTag(tag);
			if (temp != null)
			{	tempList.AddRange(temp);
			}
		}
		foreach (GameObject target in tempList)
		{
			if (IsValidTarget(target))
			{
				isValid = true;
				break;
			}
		}
			
		// Needs no active bribe, at least one valid target in range, and the character at home and
		// not cheating.
		if (bribeMode == false && isValid && positionScript.CheckForHome() && !characterMainController.IsCheating())
		{
			return true;
		}
		return false;
	}
	
	public void Abort()
	{
		DeactivateBribeMode(true);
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
