/*
 * Lets a character signal a teacher. Execute enters the SkillSignal touch state and marks every
 * distractable target with a crosshair, and the next click in Update picks a target. A valid click
 * calls CallTeacher, which blocks the character, plays the signal animation and arms
 * callReachTarget; once that time passes, CallReachedTarget asks the teacher to interrupt its
 * action. SetTargetDistracted and ResetSkillAnimation are public, so the rest of the sequence can
 * be driven from outside. A click that misses or hits an invalid target ends the skill before any
 * cooldown starts.
 */
using DarkTonic.MasterAudio;
using System.Collections.Generic;
using UnityEngine;

public class SkillSignalController : SkillSignalStorage, ISkillController 
{

    /// <summary>
    /// Game time at which the signal reaches the teacher; 0 means no call is pending, and Update
    /// checks for that before comparing.
    /// </summary>
    private float callReachTarget = 0;
    /// <summary>
    /// The last object hit by a click; CallReachedTarget and SetTargetDistracted use it later.
    /// </summary>
    private GameObject target;
    /// <summary>
    /// Objects currently showing the crosshair marker; ActivateSignalMode fills the list and
    /// DeactivateSignalMode clears it.
    /// </summary>
    private List<GameObject> targetList = new List<GameObject>();
    private CharacterMainController characterMainController;
    private AnimationScript animationScript;
    private PositionScript positionScript;

    protected override void Awake()
    {
        base.Awake();
        characterMainController = GetComponent<CharacterMainController>();
        animationScript = characterMainController.GetAnimationScript();
        positionScript = GetComponent<PositionScript>();
    }

    void Update()
    {
        if (!Singleton<GameManager>.Instance.IsPaused())
        {
            // Only a left click while SkillSignal is the current touch state is handled, and the
            // raycast is limited to Config.Layer.game.
            if (Singleton<TouchStateManager>.Instance.IsCurrentState(TouchStateManager.states.SkillSignal) && Input.GetMouseButtonDown(0))
            {
                Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
                RaycastHit hit;

                if (Physics.Raycast(ray, out hit, Mathf.Infinity, Config.Layer.game))
                {
                    target = hit.collider.gameObject;
                    if (IsValidTarget(target))
                    {
                        CallTeacher();
                    }
                    else
                    {
                        // An invalid target ends signal mode and unblocks the character without
                        // starting the cooldown.
                        DeactivateSignalMode();
                        EndOfSignalSkill();
                    }
                }
                else
                {
                    DeactivateSignalMode();
                    EndOfSignalSkill();
                }
            }
            // Checked on every unpaused frame regardless of touch state, so the call still
            // completes after signal mode has been left.
            if (callReachTarget != 0 && callReachTarget <= Singleton<TimeManager>.Instance.GetTime(true))
            {
                CallReachedTarget();
            }
        }
    }

    public void Execute()
    {
        ActivateSignalMode();
        AddingUsageCounter();
        if (GetUsageCounter() >= 20 && Singleton<GameManager>.Instance.GetMissionStorage().GetMissionType() != Config.Mission.types.Practice)
        {
            Singleton<AchievementManager>.Instance.SetBooleanAchievementValue(Config.Achievements.uuids.MissionsUsedASkill20Times, true);
        }
    }

    private bool IsValidTarget(GameObject target)
    {
        // A teacher whose skill component reports IsUnDistractable is rejected; objects without a
        // TeacherScript or a skill component are judged by tag alone.
        bool notDistractable = false;
        TeacherScript targetTeacherScript = target.GetComponent<TeacherScript>();
        if (targetTeacherScript != null && targetTeacherScript.GetSkillComponent() != null)
            notDistractable = targetTeacherScript.GetSkillComponent().IsUnDistractable();

        if (target != null && IsValidTargetTag(target.tag) && !notDistractable)
        {
            return true;
        }
        return false;
    }

    private void CallReachedTarget()
    {
        callReachTarget = 0;
        Vector2 position = positionScript.GetMapCoordinate();
        position.y += 1; // set target to stand on place for animation
        // Hands this controller to the teacher together with the shifted coordinate.
        target.GetComponent<TeacherScript>().InterruptTeacherAction(position, this);
    }

    private void CallTeacher()
    {
        characterMainController.SetActiveSkill(uuid);
        characterMainController.SetBlockedStatus(true);
        animationScript.SetAnimation(Config.Animation.prefix.signal);
        // The teacher is reached GetTimeOfCallEffect seconds from now; the cooldown starts here,
        // on a valid click only.
        callReachTarget = Singleton<TimeManager>.Instance.GetTime(true) + GetTimeOfCallEffect();
        MasterAudio.FireCustomEvent("Signal");
        MasterAudio.FireCustomEvent("CharacterClick");
        ActivateCooldown();
        // Markers and touch state are cleared 0.1 seconds later by calling DeactivateSignalMode by
        // name.
        SafeInvoke("DeactivateSignalMode", 0.1f);
    }

    public void SetTargetDistracted()
    {
        VisualEffectScript targetVisualEffectScript = target.GetComponent<VisualEffectScript>();
        TeacherScript targetTeacherScript = target.GetComponent<TeacherScript>();

        // The voice line is picked by the teacher object's name: the two listed names get the
        // female mumbling and all others the male one.
        if (targetTeacherScript != null && (targetTeacherScript.name == "Watchdog" || targetTeacherScript.name == "Lovebottom"))
        {
            MasterAudio.FireCustomEvent("VO_TeacherFemaleMumbling");
        }
        else
        {
            MasterAudio.FireCustomEvent("VO_TeacherMaleMumbling");
        }

        // Distracts the target for GetDistractionDuration, adds the Signal status, and plays the
        // signal animation in reverse on this character.
        targetVisualEffectScript.Distract(GetDistractionDuration(), "yes");
        targetVisualEffectScript.characterStatusScript.AddStatus(CharacterStatusScript.status.Signal);
        animationScript.SetAnimation(Config.Animation.prefix.signalReverse);
    }

    public void ResetSkillAnimation()
    {
        // Switches to sitting only from signalReverse, so an animation set in the meantime is left
        // alone.
        if (animationScript.GetCurrentAnimationPrefix() == Config.Animation.prefix.signalReverse)
        {
            animationScript.SetAnimation(Config.Animation.prefix.sit);
        }
    }

    private void ActivateSignalMode()
    {
        Singleton<TouchStateManager>.Instance.SetState(TouchStateManager.states.SkillSignal);

        foreach (string tag in GetValidTargetTags())
        {
            GameObject[] tempList =  GameObject.FindGameObjectsWithTag(tag);
            for (int i = 0; i < tempList.Length; i++)
            {
                TeacherScript teacherScript = tempList[i].GetComponent<TeacherScript>();
                // Keeps objects without a TeacherScript, teachers without a skill component, and
                // teachers whose skill component is not undistractable.
                if (teacherScript == null || (teacherScript != null && teacherScript.GetSkillComponent() != null && !teacherScript.GetSkillComponent().IsUnDistractable()) || (teacherScript != null && teacherScript.GetSkillComponent() == null))
                    {
                    targetList.Add(tempList[i]);
                }
            }
        }
        foreach (GameObject currentTarget in targetList)
        {
            VisualEffectScript tempVisualEffectScript = currentTarget.GetComponent<VisualEffectScript>();
            tempVisualEffectScript.ShowMarker(VisualEffectScript.effect.MarkerCrosshair, false);
            // Marker offsets come from Config.Skill.Blowtube.markerPositions, looked up by the
            // object's name.
            tempVisualEffectScript.SetMarkerPosition(Config.Skill.Blowtube.markerPositions[currentTarget.name]);
        }
    }

    private void DeactivateSignalMode()
    {
        // Runs directly on misses and on Abort, or 0.1 seconds after CallTeacher through
        // SafeInvoke; SafeCancelInvoke runs before anything is reset.
        SafeCancelInvoke();
        Singleton<TouchStateManager>.Instance.ResetState(TouchStateManager.states.SkillSignal);

        foreach (GameObject currentTarget in targetList)
        {
            currentTarget.GetComponent<VisualEffectScript>().HideMarker(false);
        }
        targetList.Clear();
        characterMainController.UnsetActiveSkill();
    }

    public bool IsUsable()
    {
        // Requires CheckForHome to be true, and the character must not be cheating.
        return characterMainController.GetPositionScript().CheckForHome() && !characterMainController.IsCheating();
    }

    public void EndOfSignalSkill()
    {
        characterMainController.SetBlockedStatus(false);
        ResetSkillAnimation();
    }

    public void Abort()
    {
        // Order matters: first unblock and reset the animation, then clear a pending call so
        // Update does not reach CallReachedTarget, then leave signal mode.
        EndOfSignalSkill();
        callReachTarget = 0;
        DeactivateSignalMode();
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
