/*
 * Distracts every object carrying a valid tag, except teachers whose skill component is
 * undistractable. A target with the Signal status loses it, and the SkillSignalController on the
 * object named Jock is aborted. The alarm sound, a red fullscreen effect and tutorial progress
 * follow. A single-use alarm then refuses further executions.
 */
using UnityEngine;

public class SkillFireAlarmController : SkillFireAlarmStorage, ISkillController {
	
	private bool allreadyUsed = false;

	public void Execute(){
		// Runs when the alarm is reusable, or when it is single-use and not yet fired; outside
		// Practice missions, ten or more uses set the special ability achievement.
		if((IsSingleUse() && !allreadyUsed) || !IsSingleUse()){
			ActivateFireAlarm();
			AddingUsageCounter();
			if(GetUsageCounter() >= 10  && Singleton<GameManager>.Instance.GetMissionStorage().GetMissionType() != Config.Mission.types.Practice){
				Singleton<AchievementManager>.Instance.SetBooleanAchievementValue(Config.Achievements.uuids.MissionsUsedSpecialAbility10Times, true);
			}
		}
	}

	public void ActivateFireAlarm () {
		ActivateCooldown(0);
		float effectDuration = GetEffectDuration();
		foreach(string tag in GetValidTargetTags()){
			GameObject[] allTargets = GameObject.FindGameObjectsWithTag(tag);
			for(int cnt = 0; cnt < allTargets.Length; cnt++){
				TeacherScript teacherScript = allTargets[cnt].GetComponent<TeacherScript>();
				// Teachers with an undistractable skill component are skipped; objects without
				// TeacherScript, and teachers without a skill component, are distracted.
				if (teacherScript == null || (teacherScript != null && teacherScript.GetSkillComponent() != null && !teacherScript.GetSkillComponent().IsUnDistractable()) || (teacherScript != null && teacherScript.GetSkillComponent() == null)){
					VisualEffectScript visualEffect = allTargets[cnt].gameObject.GetComponent<VisualEffectScript>();
					if(visualEffect.characterStatusScript.HasStatus(CharacterStatusScript.status.Signal)){
						visualEffect.characterStatusScript.RemoveStatus(CharacterStatusScript.status.Signal);
						GameObject Jock = GameObject.Find("Jock");
						SkillSignalController controller = Jock.GetComponent<SkillSignalController>();
						if(controller != null){
							controller.Abort();
						}
					}
					visualEffect.Distract(effectDuration, null);
				}
			}
		}
		MasterAudio.FireCustomEvent("FireAlarm");
		Singleton<EffectManager>.Instance.LoadFullscreenEffect().StartEffect(new Color(255,0,0));
		if (Singleton<TutorialManager>.Instance.IsInTutorial()) {
			Singleton<TutorialManager>.Instance.SetActionDone(Config.Tutorial.actionNames.FireAlarmUsed);
		}
		// This is set only when the alarm is single-use, and IsUsable reads it, so a reusable
		// alarm stays usable after activation.
		if(IsSingleUse()){
			allreadyUsed = true;
		}
	}

	public bool IsUsable () {
		return !allreadyUsed;
	}

	/// <summary>
	/// Does nothing: the alarm acts at once in Execute and keeps no mode open.
	/// </summary>
	public void Abort () {
		return;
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
