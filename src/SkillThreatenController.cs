/*
 * Highlights every valid target and waits for a click; one interval after a valid click, the
 * clicked pupil is charmed in a single step. Update handles the click in the SkillThreaten touch
 * state, calling ThreatenStart on a valid target and DeactivateThreatenMode(true) otherwise. Once
 * threatenMode is set and endOfDelay has passed, Update calls ThreatenPupil, which applies the
 * charm, marks the threaten status and leaves the mode. targetList tracks the highlighted objects
 * so their glow can be removed later.
 */
using DarkTonic.MasterAudio;
using System.Collections.Generic;
using UnityEngine;

public class SkillThreatenController : SkillThreatenStorage, ISkillController
{

    private GameObject target;
    /// <summary>
    /// Set only by ThreatenStart; while it is true, Update calls ThreatenPupil once endOfDelay is
    /// reached.
    /// </summary>
    private bool threatenMode = false;
    private CharmingScript targetCharmingScript;
    private float endOfDelay;
    private AnimationScript animationScript;
    private CharacterMainController characterMainController;
    private List<GameObject> targetList = new List<GameObject>();
    private bool animationLoop = true;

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
            // Only a left click while SkillThreaten is the current touch state is handled, and the
            // raycast is limited to Config.Layer.game.
            if (Singleton<TouchStateManager>.Instance.IsCurrentState(TouchStateManager.states.SkillThreaten) && Input.GetMouseButtonDown(0))
            {
                Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
                RaycastHit hit;

                if (Physics.Raycast(ray, out hit, Mathf.Infinity, Config.Layer.game))
                {
                    target = hit.collider.gameObject;
                    if (IsValidTarget(target))
                    {
                        ThreatenStart();
                    }
                    else
                    {
                        // A miss resets the touch state and removes all glows; the cooldown has
                        // not started yet at this point.
                        DeactivateThreatenMode(true);
                    }
                }
                else
                {
                    DeactivateThreatenMode(true);
                }
            }
            if (threatenMode && endOfDelay <= Singleton<TimeManager>.Instance.GetTime(true))
            {
                ThreatenPupil();
            }
        }
    }

    public void Execute()
    {
        ActivateThreatenMode();
        AddingUsageCounter();
        if (GetUsageCounter() >= 20 && Singleton<GameManager>.Instance.GetMissionStorage().GetMissionType() != Config.Mission.types.Practice)
        {
            Singleton<AchievementManager>.Instance.SetBooleanAchievementValue(Config.Achievements.uuids.MissionsUsedASkill20Times, true);
        }
    }

    private bool IsValidTarget(GameObject target)
    {
        // A target must not be a party member, must carry a valid tag, must lie within
        // GetFieldRange fields of this character, and must be neither charmed nor blocked.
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

    private void ActivateThreatenMode()
    {
        Singleton<TouchStateManager>.Instance.SetState(TouchStateManager.states.SkillThreaten);
        List<GameObject> tempList = new List<GameObject>();
        foreach (var targetTag in GetValidTargetTags())
        {
            // Candidates come from GameObject.FindGameObjectsWithTag, which returns only active
            // objects.
            tempList.AddRange(GameObject.FindGameObjectsWithTag(targetTag));
        }
        foreach (GameObject target in tempList)
        {
            if (IsValidTarget(target))
            {
                target.GetComponent<VisualEffectScript>().ShowGlowHighlight(true);
                targetList.Add(target);
            }
        }
        // The mode is entered without a cooldown; ActivateCooldown waits for a valid click in
        // ThreatenStart.
        GetComponent<CharacterMainController>().SetActiveSkill(uuid);
    }

    private void DeactivateThreatenMode(bool completeReset = false)
    {
        // Only misses and Abort ask for a complete reset; on the normal end ThreatenStart has
        // already reset the touch state and the glows.
        if (completeReset)
        {
            Singleton<TouchStateManager>.Instance.ResetState(TouchStateManager.states.SkillThreaten);
            ResetCharacterStatus();
        }

        animationScript.SetAnimation(Config.Animation.prefix.stand);

        targetList.Clear();
        threatenMode = false;
        GetComponent<CharacterMainController>().UnsetActiveSkill();
        animationLoop = true;
    }

    private void ThreatenStart()
    {
        ActivateCooldown();
        threatenMode = true;
        // Leaves the SkillThreaten touch state as soon as a target is chosen, and removes the glow
        // from all candidates.
        Singleton<TouchStateManager>.Instance.ResetState(TouchStateManager.states.SkillThreaten, 0f);
        ResetCharacterStatus();

        animationScript.SetAnimation(Config.Animation.prefix.threatenLoop);
        // ThreatenPupil runs one GetThreatenInterval after the click.
        endOfDelay = Singleton<TimeManager>.Instance.GetTime(true) + GetThreatenInterval();
        targetCharmingScript = target.GetComponent<CharmingScript>();

        // Clears the Highlighted status of the clicked target.
        target.GetComponent<CharacterStatusScript>().RemoveStatus(CharacterStatusScript.status.Highlighted);
        MasterAudio.FireCustomEvent("CharacterClick");
        MasterAudio.FireCustomEvent("VO_Threaten");
    }

    private void ResetCharacterStatus()
    {
        foreach (GameObject target in targetList)
        {
            target.GetComponent<VisualEffectScript>().HideGlowHighlight();
        }
    }

    private void ThreatenPupil()
    {
        // Goes ahead only if the target is still uncharmed and not above its maximum; otherwise
        // the mode simply ends.
        if (!targetCharmingScript.IsCharmed() && targetCharmingScript.GetCurrentCharmingPoints() <= targetCharmingScript.GetMaxCharmingPoints())
        {
            // Adds the full Config.Classroom.maxCharmPoints in one step. If the target is still
            // not charmed afterwards, nothing else changes and endOfDelay stays in the past, so
            // Update calls this method again on the next frame.
            targetCharmingScript.AddCharmingPoints(Config.Classroom.maxCharmPoints);
            // On charm, a pupil with test points stays charmed for GetThreatenDuration, while one
            // without them shows the sorry text and gets a permanent charm status; both are
            // flagged as threatened.
            if (targetCharmingScript.IsCharmed())
            {
                //testpoints
                if (target.GetComponent<TestPointScript>().HasTestPoints())
                {
                    targetCharmingScript.SetCharmDelay(GetThreatenDuration());
                }
                else
                {
                    target.GetComponent<VisualEffectScript>().TriggerEffectText("sorry");
                    targetCharmingScript.SetPermanentCharmingStatus(true, false);
                }
                targetCharmingScript.SetThreatenStatus(true);
                // Ends the mode without a complete reset, then refreshes the radial menu's usable
                // checks.
                DeactivateThreatenMode();
                Singleton<ClassroomManager>.Instance.radialMenu.ExecuteUsableCheck();
            }
        }
        else
        {
            DeactivateThreatenMode();
        }
    }

    private void ThreatenAnimationLoop()
    {
        animationScript.SetAnimation(Config.Animation.prefix.threatenLoop);
    }

    public bool IsUsable()
    {
        bool found = false;
        List<GameObject> tempList = new List<GameObject>();
        foreach (var targetTag in GetValidTargetTags())
        {
            tempList.AddRange(GameObject.FindGameObjectsWithTag(targetTag));
        }
        foreach (GameObject target in tempList)
        {
            if (IsValidTarget(target))
            {
                found = true;
                break;
            }
        }
        // Usable when no threaten is in progress, some valid target exists and the character is
        // not cheating; no CheckForHome test is made here.
        return !threatenMode && found && !characterMainController.IsCheating();
    }

    public void Abort()
    {
        // Abort uses the complete reset, which also clears the touch state and the glows.
        DeactivateThreatenMode(true);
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
