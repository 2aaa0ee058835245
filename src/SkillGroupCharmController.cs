/*
 * Charms every eligible pupil around the character at once, raising their charm points in steps on
 * a timer rather than waiting for a click on a target. Execute gathers the targets, and
 * GroupCharmStart starts the cooldown, the animations, one particle emitter per target and a
 * progress-bar marker, then schedules the first tick. While groupCharmMode is set, Update calls
 * CharmPupil each time endOfDelay passes, and CharmPupil ends the mode through
 * DeactivateGroupCharmMode once no target is left uncharmed. charmingScriptList and
 * effectEmitterList are filled together and cleared together, and Abort uses the same teardown
 * with a full touch-state reset.
 */
using DarkTonic.MasterAudio;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SkillGroupCharmController : SkillGroupCharmStorage, ISkillController
{

    /// <summary>
    /// Set by GroupCharmStart and cleared by DeactivateGroupCharmMode; Update only ticks while it
    /// is true, and IsUsable refuses a second start in the meantime.
    /// </summary>
    private bool groupCharmMode = false;
    /// <summary>
    /// Game time (TimeManager.GetTime(true)) of the next charm tick; every tick that still adds
    /// points pushes it forward by one interval.
    /// </summary>
    private float endOfDelay;
    private AnimationScript animationScript;
    private CharacterMainController characterMainController;

    private List<CharmingScript> charmingScriptList = new List<CharmingScript>();
    /// <summary>
    /// Holds one emitter for each entry of charmingScriptList at the same index, so both lists must
    /// be filled and cleared together.
    /// </summary>
    private List<EffectParticleEmitter> effectEmitterList = new List<EffectParticleEmitter>();
    private ProgressbarMarkerScript progressMarker;

    protected override void Awake()
    {
        base.Awake();
        characterMainController = GetComponent<CharacterMainController>();
        animationScript = characterMainController.GetAnimationScript();
    }

    void Update()
    {
        if (!Singleton<GameManager>.Instance.IsPaused())
        {
            if (groupCharmMode && endOfDelay <= Singleton<TimeManager>.Instance.GetTime(true))
            {
                CharmPupil();
            }
        }
    }

    /// <summary>
    /// Starts at once with no click on a target, then counts the use; from the 20th use in a
    /// non-Practice mission the 20-uses achievement is set again on every call.
    /// </summary>
    public void Execute()
    {
        ActivateGroupCharmMode();
        AddingUsageCounter();
        if (GetUsageCounter() >= 20 && Singleton<GameManager>.Instance.GetMissionStorage().GetMissionType() != Config.Mission.types.Practice)
        {
            Singleton<AchievementManager>.Instance.SetBooleanAchievementValue(Config.Achievements.uuids.MissionsUsedASkill20Times, true);
        }
    }

    /// <summary>
    /// A target qualifies only if it is not a party member, carries a valid tag, lies within
    /// GetFieldRange fields of this character's map coordinate, and is neither charmed nor blocked;
    /// it must carry a PositionScript and a CharmingScript.
    /// </summary>
    private bool IsValidTarget(GameObject target)
    {
        if (target != null && target.tag != "PartyMember" && IsValidTargetTag(target.tag))
        {
            int range = GetFieldRange();
            bool isInRange = target.GetComponent<PositionScript>().IsInRange(range, GetComponent<PositionScript>().GetMapCoordinate());
            CharmingScript charmingScript = target.GetComponent<CharmingScript>();
            bool isCharmed = charmingScript.IsCharmed();
            bool isBlocked = charmingScript.IsBlocked();
            if (isInRange && !isCharmed && !isBlocked)
            {
                return true;
            }
        }
        return false;
    }

    private void ActivateGroupCharmMode()
    {
        Singleton<TouchStateManager>.Instance.SetState(TouchStateManager.states.SkillGroupCharm);

        List<GameObject> targetList = new List<GameObject>();
        foreach (var targetTag in GetValidTargetTags())
        {
            List<GameObject> tmpList = Singleton<ClassroomRendererManager>.Instance.GetCharacterByTag(targetTag);
            // ClassroomRendererManager can return null for a tag, and that tag is then skipped.
            if(tmpList != null)
            {
                targetList.AddRange(tmpList);
            }
        }
        foreach(GameObject target in targetList)
        {
            if(IsValidTarget(target))
            {
                // Each valid target has its collider resized through Helper.AdjustColliderSize
                // before it joins the list.
                Helper.AdjustColliderSize(target.collider, 2000);
                charmingScriptList.Add(target.GetComponent<CharmingScript>());
            }
        }
        // Start-up runs even when no target qualified; the first CharmPupil tick then finds
        // nothing to charm and ends the mode.
        GroupCharmStart();
        characterMainController.SetActiveSkill(uuid);
    }

    private void DeactivateGroupCharmMode(bool completeReset = false)
    {
        // Only Abort asks for a complete reset; on the normal end GroupCharmStart has already
        // reset the touch state.
        if (completeReset)
            Singleton<TouchStateManager>.Instance.ResetState(TouchStateManager.states.SkillGroupCharm);

        animationScript.SetAnimation(Config.Animation.prefix.groupCharmEnd);
        // Plays the end animation, then switches to standing after 0.5 seconds through
        // AnimationExecution.
        StartCoroutine(AnimationExecution(Config.Animation.prefix.stand, 0.5f));

        charmingScriptList.Clear();
        groupCharmMode = false;
        GetComponent<CharacterMainController>().UnsetActiveSkill();

        if (effectEmitterList.Count > 0)
        {
            for (int i = 0; i < effectEmitterList.Count; i++)
            {
                effectEmitterList[i].StopEffect();
            }
        }
        effectEmitterList.Clear();
        Singleton<ProgressbarManager>.Instance.UnregisterMarker(progressMarker);
    }

    private void GroupCharmStart()
    {
        ActivateCooldown();
        groupCharmMode = true;
        // The touch state set in ActivateGroupCharmMode is reset as soon as the effect starts,
        // because the skill waits for no click.
        Singleton<TouchStateManager>.Instance.ResetState(TouchStateManager.states.SkillGroupCharm, 0f);

        animationScript.SetAnimation(Config.Animation.prefix.groupCharm);
        // Plays the intro animation, then the loop after 0.7 seconds.
        StartCoroutine(AnimationExecution(Config.Animation.prefix.groupCharmLoop, 0.7f));
        MasterAudio.FireCustomEvent("CharacterClick");

        // charmPointsMin starts at the maximum and drops to the lowest current charm points among
        // the targets, which sets the length of the progress bar below.
        int charmPointsMin = Config.Classroom.maxCharmPoints;
        for (int i = 0; i < charmingScriptList.Count; i++)
        {
            if (charmingScriptList[i].GetCurrentCharmingPoints() < charmPointsMin)
                charmPointsMin = charmingScriptList[i].GetCurrentCharmingPoints();
            // Emitters are added in target order, so effectEmitterList[i] belongs to
            // charmingScriptList[i]; an emitter whose cachedGameObject is null stays in the list
            // but is neither placed nor started.
            effectEmitterList.Add(Singleton<EffectManager>.Instance.LoadParticleEmitter(GetUuid().ToString(), Singleton<ClassroomRendererManager>.Instance.uiContainerTransform));
            if (effectEmitterList[i].cachedGameObject != null)
            {
                // Drawn five depth units above the target's UITexture so the effect shows on top
                // of it.
                effectEmitterList[i].SetDepth(charmingScriptList[i].GetComponent<UITexture>().depth + 5);
                effectEmitterList[i].SetSpawnPosition(charmingScriptList[i].transform.position);
                effectEmitterList[i].StartEffect();
            }
        }

        // Number of ticks the least charmed target needs, times the interval. For example, with a
        // maximum of 100, a lowest value of 40, an amount of 15 and an interval of 2 s, Ceil(60 /
        // 15) = 4 ticks, which gives 8 seconds.
        float progressMeterMaxiTime = Mathf.Ceil(((float)Config.Classroom.maxCharmPoints - (float)charmPointsMin) / GetGroupCharmAmount()) * GetGroupCharmInterval();
        progressMarker = Singleton<ProgressbarManager>.Instance.RegisterMarker(GetComponent<CharacterMainController>().GetUuid(), progressMeterMaxiTime);

        // The first tick comes one interval after the start.
        endOfDelay = Singleton<TimeManager>.Instance.GetTime(true) + GetGroupCharmInterval();
    }

    private void CharmPupil()
    {
        // Stays true unless a target gained points this tick and is still not charmed; targets
        // skipped by the check below count as done, so an empty list ends the mode at the first
        // tick.
        bool allCharmed = true;
        for (int i = 0; i < charmingScriptList.Count; i++)
        {
            // Each target that is still uncharmed and not above its maximum gains
            // GetGroupCharmAmount points, and any such gain reschedules the next tick.
            if (!charmingScriptList[i].IsCharmed() && charmingScriptList[i].GetCurrentCharmingPoints() <= charmingScriptList[i].GetMaxCharmingPoints())
            {
                charmingScriptList[i].AddCharmingPoints(GetGroupCharmAmount());
                endOfDelay = Singleton<TimeManager>.Instance.GetTime(true) + GetGroupCharmInterval();
                // When a target becomes charmed, a pupil with test points stays charmed for
                // GetGroupCharmDuration; a pupil without them shows the sorry text and gets a
                // permanent charm status.
                if (charmingScriptList[i].IsCharmed())
                {
                    //testpoints
                    if (charmingScriptList[i].gameObject.GetComponent<TestPointScript>().HasTestPoints())
                    {
                        charmingScriptList[i].SetCharmDelay(GetGroupCharmDuration());
                    }
                    else 
                    {
                        charmingScriptList[i].gameObject.GetComponent<VisualEffectScript>().TriggerEffectText("sorry");
                        charmingScriptList[i].SetPermanentCharmingStatus(true, false);
                    }
                    // Refreshes the radial menu's usable checks after a new charm.
                    Singleton<ClassroomManager>.Instance.radialMenu.ExecuteUsableCheck();
                }
                else
                {
                    allCharmed = false;
                }
            }
        }
        if (allCharmed)
        {
            DeactivateGroupCharmMode();
        }
    }

    /// <summary>
    /// Usable only when the skill is not running, at least one valid target exists, the character
    /// is not cheating and CheckForHome returns false.
    /// </summary>
    public bool IsUsable()
    {
        bool found = false;
        List<GameObject> targetList = new List<GameObject>();
        foreach (var targetTag in GetValidTargetTags())
        {
            List<GameObject> tmpList = Singleton<ClassroomRendererManager>.Instance.GetCharacterByTag(targetTag);
            if (tmpList != null)
            {
                targetList.AddRange(tmpList);
            }
        }
        foreach (GameObject target in targetList)
        {
            if (IsValidTarget(target))
            {
                found = true;
                break;
            }
        }
        return !groupCharmMode && found && !characterMainController.IsCheating() && !characterMainController.GetPositionScript().CheckForHome();
    }

    public void Abort()
    {
        DeactivateGroupCharmMode(true);
    }

    /// <summary>
    /// Coroutine that switches to the given animation after a delay in seconds, so a one-shot
    /// animation can play first.
    /// </summary>
    private IEnumerator AnimationExecution(Config.Animation.prefix animationName, float time)
    {
        yield return new WaitForSeconds(time);
        animationScript.SetAnimation(animationName);
    }

    /// <summary>
    /// Explicit ISkillController members forward to the inherited storage methods of the same
    /// names.
    /// </summary>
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
