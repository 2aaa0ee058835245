/*
 * Runs a repeating watch cycle for a character. Before each attention phase it shows a warning
 * with a sound and animation. During the phase it turns on a view cone and hearing radius,
 * focuses, then rotates its view for a random duration, and afterwards switches off and schedules
 * the next phase. Timing and view values come from actionViewData, which SetActionViewData or the
 * inspector must fill with every key Update reads. A Distracted status aborts the current phase
 * through an event subscribed in Awake and removed in OnDestroy. ForceTeachersPetBehavior triggers
 * a single phase with a chosen duration and cone size, skipping the random timing.
 */
using UnityEngine;
using System.Collections.Generic;

public class TeachersPetScript : CCMonoBehaviour 
{
	/// <summary>
	/// Game time when the current attention phase ends. Zero means no phase is running, and both
	/// the warning and the start check below require that.
	/// </summary>
	public float										actionTime;
	public Dictionary<string, int>						actionViewData;
	public GameObject									ViewCone;
	public GameObject									HearRadius;

	/// <summary>
	/// Game time the next attention phase is aimed at; 10 until SetStartDelay or ResetStartDelay
	/// changes it.
	/// </summary>
	private float										actionDelay 									= 10f;
	private bool										warning;

	private ViewScript									viewScript;
	private CharacterStatusScript						characterStatusScript;
	private EffectAnimation								animationEffect;
	private AnimationScript								animationScript;
	
	private bool 										forceTeachersPetBehavior;
	/// <summary>
	/// Zero means the forced warning has not fired yet; otherwise this is the time the forced phase
	/// begins.
	/// </summary>
	private float 										forceDelay 										= 0f;
	private float 										forceDuration;
	private Vector3 									defaultViewConeSize 							= new Vector3(2f, 2f, 2f);
	private Vector3 									currentViewConeSize 							= new Vector3(2f, 2f, 2f);
	/// <summary>
	/// The zero vector means no forced cone size is pending.
	/// </summary>
	private Vector3 									forceViewConeSize 								= new Vector3(0, 0, 0);
	/// <summary>
	/// Becomes false the first time attention mode is switched on, and nothing sets it back.
	/// </summary>
	private bool 										withOutActivating								= true;

	private void Awake()
	{
		// components
		characterStatusScript 										= GetComponent<CharacterStatusScript>();
		animationScript												= GetComponent<AnimationScript>();
		viewScript													= GetComponent<ViewScript>();
		
		// effect
		animationEffect 											= Singleton<EffectManager>.Instance.LoadAnimationEffect("TeachersPet", transform);
		animationEffect.Initialize();
		
		// eventregistration
		characterStatusScript.OnStatusAdd 							+= OnStatusAdd;
		
		// init viewing
		if(actionViewData != null)
		{
			// "viewSpeed" and "viewDirectionFrom" must be present whenever data is assigned.
			viewScript.SetViewSpeed(actionViewData["viewSpeed"]);
			viewScript.SetViewTarget(actionViewData["viewDirectionFrom"]);	
		}

		if(Singleton<TutorialManager>.Instance.IsInTutorial()){
			animationEffect.GetAnimator().SetTrigger("idle");
		}

		// The character starts with the view cone and hearing radius off.
		SetAttentionMode(false);
	}
	
	private void Start ()
	{
		animationEffect.SetDepth(animationScript.uiTextureComponent.depth);
	}
	
	// CALLBACK -----------------------------------------
	private void OnStatusAdd(CharacterStatusScript.status status)
	{
		if(status == CharacterStatusScript.status.Distracted)
		{
			Abort();
		}
	}
	
	public void Abort()
	{
		// The animator is reset only while a warning shows. Clearing actionTime and switching
		// attention off ends any running phase.
		if(IsWarning())
		{
			warning = false;
			animationEffect.GetAnimator().SetBool("warning", false);
			animationEffect.GetAnimator().SetBool("action", false);
			animationEffect.GetAnimator().SetTrigger("idle");
		}
		
		actionTime = 0f;
		
		SetAttentionMode(false);
	}
	
	// GAMELOOP ----------------------------------------
	private void Update ()
	{
		if(!Singleton<GameManager>.Instance.IsPaused() && !characterStatusScript.HasStatus(CharacterStatusScript.status.Distracted))
		{
				// The start check below fires about one second before actionDelay, so actionTime
				// is already in the future here. The view rotates until actionTime passes, then
				// the next delay is drawn. Unity's integer Random.Range excludes its upper bound:
				// at time 100 with bounds 5 and 10, actionDelay becomes 105 to 109.
				if(Singleton<TimeManager>.Instance.GetTime() >= actionDelay)
				{
					// class action started
					if(actionTime <= Singleton<TimeManager>.Instance.GetTime())
					{
						// calculate new start delay on active action
						actionDelay														= Singleton<TimeManager>.Instance.GetTime() + Random.Range(actionViewData["timeBetweenActionFrom"], actionViewData["timeBetweenActionTo"]);
						
						SetAttentionMode(false);
						actionTime 														= 0f;					
					}else
					{
						// class actions, viewport move
						viewScript.ViewPortRotation(actionViewData);
					}
				}
	
			// 4 seconds before action start, voice event
			if((!warning && actionDelay - 4f - Singleton<TimeManager>.Instance.GetTime() < 1 && actionTime == 0) || (forceTeachersPetBehavior && forceDelay == 0))
			{
				if(forceTeachersPetBehavior){
					forceDelay 							= Singleton<TimeManager>.Instance.GetTime() + 4f;
				}
				StartWarning();
			}
			
			// get start delay remaining time
			if((actionDelay - Singleton<TimeManager>.Instance.GetTime() < 1 && actionTime == 0) || (forceTeachersPetBehavior && forceDelay < Singleton<TimeManager>.Instance.GetTime()))
			{
				StopWarning();
				SetAttentionMode(true);
				
				// immediat viewport set
				viewScript.ViewPortFocus(actionViewData["viewDirectionFocus"]);
				
				// set action time
				if(forceTeachersPetBehavior)
				{
					// SetAttentionMode above has already applied the forced cone size, so it can
					// be cleared now. actionDelay 0 lets the phase branch run on the next frame.
					actionDelay														= 0f;
					forceTeachersPetBehavior										= false;
					forceViewConeSize 												= new Vector3(0, 0, 0);
					forceDelay 														= 0;
					actionTime 														= Singleton<TimeManager>.Instance.GetTime() + forceDuration;
				}else
				{
					actionTime 														= Singleton<TimeManager>.Instance.GetTime() + Random.Range(actionViewData["actionDurationFrom"], actionViewData["actionDurationTo"]);
				}
			}
		}
	}
	
	// TEACHERSPET -------------------------------------
	public void StartWarning()
	{
		warning									= true;
		
		MasterAudio.FireCustomEvent("Warning");
		
		// warning effect
	    animationEffect.GetAnimator().SetBool("warning", true);
	}
	
	public void StopWarning()
	{
		warning									= false;
		
		// action effect
		animationEffect.GetAnimator().SetBool("warning", false);
		animationEffect.GetAnimator().SetBool("action", true);
	}
	
	public bool IsWarning()
	{
		return warning;
	}
	
	// GETTER / SETTER -----------------------------------
	public void SetActionViewData(Dictionary<string, int> viewData)
	{
		actionViewData											= viewData;

		viewScript.SetViewSpeed(actionViewData["viewSpeed"]);
		viewScript.SetViewTarget(actionViewData["viewDirectionFrom"]);	
	}

	public void SetStartDelay()
	{
		int randomTime											= Random.Range(actionViewData ["timeBeforeActionFrom"], actionViewData ["timeBeforeActionTo"]);
		actionDelay 											= Singleton<TimeManager>.Instance.GetTime() + randomTime;
	}
	
	public void ResetStartDelay()
	{
		actionDelay												= 0;	
	}

	/// <summary>
	/// viewConeSize is a percentage of the default x and y; z stays 2. For example, 150 gives (3,
	/// 3, 2), and the default 100 gives the default size.
	/// </summary>
	public void ForceTeachersPetBehavior(float duration = 5f, float viewConeSize = 100)
	{
		forceTeachersPetBehavior 								= true;
		forceDuration											= duration;

		Vector3 													newSize = defaultViewConeSize;
		newSize.x 												*= viewConeSize / 100;
		newSize.y 												*= viewConeSize / 100;
		forceViewConeSize 										= newSize;
	}
	
	public void ShowTeachersPetVisualEffect()
	{
		animationEffect.GetAnimator().SetBool("start", true);
		// Invoked by name after 3 seconds, so the string must match the method name.
		SafeInvoke("HideTeachersPetVisualEffect", 3f);
	}
	public void HideTeachersPetVisualEffect()
	{
		animationEffect.GetAnimator().SetBool("start", false);
	}
	
	public void SetAttentionMode(bool status)
	{

		if(status)
		{
			withOutActivating = false;
			ViewCone.gameObject.SetActive(true);
			HearRadius.gameObject.SetActive(true);
			// The forced size is applied last, so it wins over the current size.
			if(currentViewConeSize != defaultViewConeSize) ViewCone.gameObject.transform.localScale =currentViewConeSize;
			if(forceViewConeSize != new Vector3(0, 0, 0)) ViewCone.gameObject.transform.localScale = forceViewConeSize;
		}else{
			ViewCone.gameObject.SetActive(false);
			HearRadius.gameObject.SetActive(false);
			animationEffect.GetAnimator().SetBool("action", false);
			// Switching off always returns the cone to its default scale.
			if(currentViewConeSize != defaultViewConeSize) currentViewConeSize = defaultViewConeSize;
			ViewCone.gameObject.transform.localScale = defaultViewConeSize;
		}
	}

	public bool PlayedWithOutActivating(){
		return withOutActivating;
	}
	
	private void OnDestroy()
	{
		// eventregistration
		characterStatusScript.OnStatusAdd 					-= OnStatusAdd;
	}
}
