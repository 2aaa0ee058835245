/*
 * Holds one global touch state from states, which input code sets and queries. ResetState returns
 * it to Idle, optionally after a delay, but only if the given state is still current or the caller
 * passed Idle.
 */
using UnityEngine;

// manages the currently user touch state
public class TouchStateManager : Singleton<TouchStateManager> {

    public enum states{
        Idle,
        DrawMovement,
        RadialMenuOpen,
        JanitorSkillMenuOpen,
        SkillBlowtube,
        SkillCopy,
        SkillCharm,
        SkillBribe,
        SkillThreaten,
        SkillDistributionLink,
        CheaterPlacement,
        SkillSelection,
        GadgetSelection,
        SkillSignal,
        SkillGroupCharm,
        SkillBribing,
		SkillFireCracker,
        SkillFlyFlap,
	    SkillDrones,
        MissionDebrefing,
        PauseGame,
        PlacementMenuOpen
    }


    private states currentState = states.Idle;

    protected TouchStateManager(){
    }

    public void SetState(states state){
        this.currentState = state;
    }

    public states GetState(){
        return this.currentState;
    }

    public bool IsCurrentState(states state){
        return (this.GetState() == state);
    }

    public bool IsIdle() {
        return this.IsCurrentState(states.Idle);
    }

    /// <summary>
    /// Example: ResetState(SkillCopy, 0.5f) while in SkillCopy schedules Idle half a second later;
    /// if the state has already changed, nothing is scheduled. Once scheduled, the reset does not
    /// check the state when it fires.
    /// </summary>
    public void ResetState(states state = states.Idle, float delayedStateReset = 0f){
        if(this.IsCurrentState(state) || state == states.Idle) {
            SafeInvoke("DelayedStateReset", delayedStateReset);
        }
    }

    /// <summary>
    /// Called by name through SafeInvoke, so renaming it breaks the delayed reset.
    /// </summary>
    private void DelayedStateReset() {
        this.SetState(states.Idle);
    }

}
