/*
 * Base class for teacher skills with neutral defaults: no influences, NaN speeds and empty action
 * hooks that subclasses override. SaveAnimation and SetSavedAnimation store and restore the
 * animation prefix and direction. Both do nothing while animationScript is null.
 */
using UnityEngine;

public class TeacherSkill : CCMonoBehaviour, ITeacherSkill
{
	/// <summary>
	/// Exposed through IsStartUse. Subclasses set it from their config.
	/// </summary>
	protected bool startUse;

	protected float lastDirection;

	protected AnimationScript animationScript;

	protected Config.Animation.prefix lastPrefix = Config.Animation.prefix.stand;

	public virtual SkillInfluences GetSkillInfluences()
	{
		return null;
	}

	public virtual void WaypointReached()
	{
	}

	public virtual void CaughtCheater(CharacterMainController cheater)
	{
	}

	public virtual bool HasMoveSpeedInfluence()
	{
		return false;
	}

	protected virtual void SaveAnimation()
	{
		if (this.animationScript != null)
		{
			this.lastPrefix = this.animationScript.GetCurrentAnimationPrefix();
			this.lastDirection = this.animationScript.GetCurrentDirecrtionValue();
		}
	}

	protected virtual void SetSavedAnimation()
	{
		if (this.animationScript != null)
		{
			this.animationScript.SetAnimation(this.lastPrefix, this.lastDirection, null);
		}
	}

	public virtual bool HasViewSpeedInfluence()
	{
		return false;
	}

	public virtual bool IsUnDistractable()
	{
		return false;
	}

	public virtual void Execute()
	{
	}

	/// <summary>
	/// NaN is no usable speed. The anger management skill overrides this together with
	/// HasMoveSpeedInfluence, which reports when the value applies.
	/// </summary>
	public virtual float GetMoveSpeed()
	{
		return float.NaN;
	}

	public virtual float GetViewSpeed()
	{
		return float.NaN;
	}

	public virtual void Abort()
	{
	}

	public bool IsStartUse()
	{
		return this.startUse;
	}

	public virtual bool IsPunishingPupil()
	{
		return false;
	}
}
