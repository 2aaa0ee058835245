/*
 * Runs the discovery skill. A flying texture crosses the classroom, and 1.5 later, through
 * SafeInvoke, every character with a valid target tag has its charm duration overwritten with the
 * effect duration while a progress marker counts it down. Execute builds the hidden effect object,
 * and ActivateDiscovery shows it and starts the per-frame movement in Update. DoEffect destroys
 * the object once it arrives. A single-use skill runs only once.
 */
using UnityEngine;

public class SkillDiscoveryController : SkillDiscoveryStorage, ISkillController
{
	private bool allreadyUsed;
	private GameObject effectObject;
	private PositionScript effectObjectPositionScript;
	/// <summary>
	/// Local-space destination of the flying effect, which starts at (-200, 100, 0).
	/// </summary>
	private Vector3 endEffectPosition = new Vector3(2000f, 100f, 0f);
	private bool doEffect;
	private ProgressbarMarkerScript progressMarker;

	public void Execute()
	{
		// Runs when the skill is not single use or has not been used yet, the same test IsUsable
		// makes.
		if ((IsSingleUse() && !allreadyUsed) || !IsSingleUse())
		{
			InitializeEffect();
			ActivateDiscovery();
			AddingUsageCounter();

			// This achievement counts 10 uses rather than 20.
			if (GetUsageCounter() >= 10 && Singleton<GameManager>.Instance.GetMissionStorage().GetMissionType() != Config.Mission.types.Practice)
			{
				Singleton<AchievementManager>.Instance.SetBooleanAchievementValue(Config.Achievements.uuids.MissionsUsedSpecialAbility10Times, true);
			}
		}
	}

	private void InitializeEffect()
	{
		var effectPrefab = Resources.Load("Prefabs/Effects/" + Config.Effects.uuids.FlyingTexture);
		effectObject = Instantiate(effectPrefab) as GameObject;
		effectObject.transform.parent = Singleton<ClassroomRendererManager>.Instance.rootCharacterObject.transform;
		effectObject.transform.localScale = new Vector3(1f, 1f, 1f);
		effectObject.name = "DiscoveryWaves";
		effectObject.GetComponent<UISprite>().depth = 5000;

		effectObject.SetActive(false);
	}

	private void Update()
	{
		if (!Singleton<GameManager>.Instance.IsPaused())
		{
			if (doEffect)
			{
				DoEffect();
			}
		}
	}

	public void ActivateDiscovery()
	{
		ActivateCooldown(0f);
		effectObject.transform.localPosition = new Vector3(-200, 100, 0);
		effectObject.SetActive(true);
		doEffect = true;

		SafeInvoke("DiscoveryAction", 1.5f);

		allreadyUsed = true;
	}

	public void DiscoveryAction()
	{
		var effectDuration = GetEffectDuration();
		// The marker is registered under the Janitor uuid for the effect duration, and
		// ResetProgressBar removes it once that duration has passed.
		progressMarker = Singleton<ProgressbarManager>.Instance.RegisterMarker(Config.Character.uuids.Janitor, effectDuration, GetUuid());

		foreach (var validTargetTag in GetValidTargetTags())
		{
			var characterObjectList = Singleton<ClassroomRendererManager>.Instance.GetCharacterByTag(validTargetTag);

			if (characterObjectList != null)
			{
				for (var i = 0; i < characterObjectList.Count; i++)
				{
					characterObjectList[i].GetComponent<CharmingScript>().OverwriteCharmDuration(effectDuration);
				}
			}
		}

		SafeInvoke("ResetProgressBar", effectDuration);
	}

	public void ResetProgressBar()
	{
		Singleton<ProgressbarManager>.Instance.UnregisterMarker(progressMarker, Config.Skills.uuids.None);
	}

	private void DoEffect()
	{
		var playerPosition = effectObject.transform.localPosition;
		var reachedPosition = endEffectPosition - playerPosition;

		// Stops within a squared distance of 10, about 3.16 units, and destroys the object; each
		// Execute creates a new one.
		if (reachedPosition.sqrMagnitude < 10)
		{
			doEffect = false;
			Destroy(effectObject);
		}
		else
		{
			var moveDirection = reachedPosition.normalized;

			// Moves 1 unit per unit of TimeManager delta time toward the destination.
			effectObject.transform.Translate(moveDirection*1f*Singleton<TimeManager>.Instance.GetDeltaTime(true), Space.World);
		}
	}

	public bool IsUsable()
	{
		return (!IsSingleUse() || !allreadyUsed);
	}

	public void Abort()
	{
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
