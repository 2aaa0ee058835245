/*
 * Sets a pathfinder state, with the effect duration and the waypoint amount, on every target that
 * has a WaypointScript, and shows one progress-bar marker for that duration. Execute runs only if
 * the skill is not single use or has not been used yet, and IsUsable reports the same rule.
 * ResetProgressBar is scheduled by name to remove the marker when the effect ends.
 */
using DarkTonic.MasterAudio;
using System.Collections.Generic;
using UnityEngine;

public class SkillPathfinderController : SkillPathfinderStorage, ISkillController
{

    /// <summary>
    /// Set after the first activation and never cleared here; it matters only for single-use
    /// skills.
    /// </summary>
    private bool allreadyUsed;
    private ProgressbarMarkerScript progressMarker;

    public void Execute()
    {
        if ((IsSingleUse() && !allreadyUsed) || !IsSingleUse())
        {
            ActivatePathfinder();
            AddingUsageCounter();
            // From the 10th use outside Practice missions, the special-ability achievement is set
            // again on every call.
            if (GetUsageCounter() >= 10 && Singleton<GameManager>.Instance.GetMissionStorage().GetMissionType() != Config.Mission.types.Practice)
            {
                Singleton<AchievementManager>.Instance.SetBooleanAchievementValue(Config.Achievements.uuids.MissionsUsedSpecialAbility10Times, true);
            }
        }
    }

    public void ActivatePathfinder()
    {
        ActivateCooldown();
        MasterAudio.FireCustomEvent("Pathfinder");
        float effectTime = GetEffectDuration();
        foreach(var targetTag in GetValidTargetTags())
        {
            List<GameObject> tmpList = Singleton<ClassroomRendererManager>.Instance.GetCharacterByTag(targetTag);
            for (int i = 0; i < tmpList.Count; i++)
            {
                WaypointScript wayPointScript = tmpList[i].GetComponent<WaypointScript>();
                if (wayPointScript != null)
                {
                    wayPointScript.SetPathfinderState(effectTime, GetWayPointAmount());
                    // Each target with a waypoint script registers the skill's marker; from the
                    // second on, RegisterMarker hands back the same one.
                    progressMarker = Singleton<ProgressbarManager>.Instance.RegisterMarker(Config.Character.uuids.Janitor, effectTime, GetUuid());
                }
            }
        }
        // SafeInvoke calls ResetProgressBar by name after effectTime, so renaming that method
        // breaks the removal of the marker.
        allreadyUsed = true;
        SafeInvoke("ResetProgressBar", effectTime);
    }

    public void ResetProgressBar()
    {
        Singleton<ProgressbarManager>.Instance.UnregisterMarker(progressMarker);
    }

    /// <summary>
    /// A single use skill turns unusable after its use.
    /// </summary>
    public bool IsUsable()
    {
        return !IsSingleUse() || !allreadyUsed;
    }

    public void Abort()
    {
        // nothing to be done
    }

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
