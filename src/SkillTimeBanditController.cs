/*
 * A skill that slows the game. Execute, if the skill is still usable, starts a cooldown, sets a
 * detection delay, fires an audio event, registers a progress marker and starts lowering
 * Time.timeScale toward the configured slowdown. Update changes the scale by fadeFactor each
 * frame. When activeUntil passes, it raises the scale back to 1 and then clears the detection
 * delay. A coroutine removes the marker after the effect duration.
 */
using UnityEngine;
using System.Collections;

public class SkillTimeBanditController : SkillTimeBanditStorage, ISkillController {
	private bool allreadyUsed = false;
	private bool fadeDown = false;
	private bool fadeUp = false;
	private float fadeFactor = 0.005f;
	/// <summary>
	/// A value of 0 means no effect is running; Update checks for it before comparing against the
	/// clock.
	/// </summary>
	private float activeUntil = 0;
	private ProgressbarMarkerScript progressMarker;

	void Update() {
		if (!Singleton<GameManager>.Instance.IsPaused()) {
			if (fadeDown) {
				FadeDown();
			}
			
			if (activeUntil != 0 && activeUntil <= Singleton<TimeManager>.Instance.GetTime(true)) {
				fadeUp = true;
				activeUntil = 0;
				
				MasterAudio.FireCustomEvent("TimeBanditFinished");
			}
			
			if (fadeUp) {
				FadeUp();
			}
		}
	}
	
	public void Execute() {
		if ((IsSingleUse() && !allreadyUsed) || !IsSingleUse()) {
			ActivateTimeBandit();
			
			AddingUsageCounter();
			
			// The achievement is set once ten uses are counted, except in practice missions.
			if (GetUsageCounter() >= 10 && Singleton<GameManager>.Instance.GetMissionStorage().GetMissionType() != Config.Mission.types.Practice) {
				Singleton<AchievementManager>.Instance.SetBooleanAchievementValue(Config.Achievements.uuids.MissionsUsedSpecialAbility10Times, true);
			}
		}
	}
	
	private void ActivateTimeBandit() {
		ActivateCooldown(0);
		
		Singleton<ClassroomManager>.Instance.SetDelayedDetection(GetCaughtDelay());
		
		MasterAudio.FireCustomEvent("TimeBandit");
		
		activeUntil = Singleton<TimeManager>.Instance.GetTime(true) + GetEffectDuration();
		
		progressMarker = Singleton<ProgressbarManager>.Instance.RegisterMarker(Config.Character.uuids.Janitor, GetEffectDuration(), GetUuid());
		
		fadeDown = true;
		allreadyUsed = true;
		
		StartCoroutine(ResetProgressBar(GetEffectDuration()));
	}
	
	private IEnumerator ResetProgressBar(float effectDuration) {
		float skillStart = Singleton<TimeManager>.Instance.GetTime(true);
		while (Singleton<TimeManager>.Instance.GetTime(true) < skillStart + effectDuration) {
			yield return null;
		}

		Singleton<ProgressbarManager>.Instance.UnregisterMarker(progressMarker, Config.Skills.uuids.None);
	}
	
	private void FadeDown() {
		// The steps are fixed per frame: going from 1 down to a slowdown of 0.5 in steps of 0.005
		// takes 100 frames.
		Time.timeScale -= fadeFactor;
		if (Time.timeScale <= GetSpeedSlowdown()) {
			fadeDown = false;
			Time.timeScale = GetSpeedSlowdown();
		}
	}
	
	private void FadeUp() {
		Time.timeScale += fadeFactor;
		if (Time.timeScale >= 1f) {
			Time.timeScale = 1f;
			fadeUp = false;
			Singleton<ClassroomManager>.Instance.SetDelayedDetection(0);
		}
	}
	
	public bool IsUsable() {
		return !IsSingleUse() || !allreadyUsed;
	}
	
	public void Abort() {}
	
	/// <summary>
	/// The explicit interface members forward to the inherited storage methods.
	/// </summary>
	float ISkillController.GetCooldownUntil() {
		return GetCooldownUntil();
	}
	
	int ISkillController.GetCharge() {
		return GetCharge();
	}
	
	Config.Skills.uuids ISkillController.GetUuid() {
		return GetUuid();
	}
	
	void ISkillController.Recalculate() {
		Recalculate();
	}
}
