/*
 * Runs the copy skill, which moves test points from a charmed pupil into this character and its
 * reservoir. Execute highlights every valid pupil and sets the SkillCopy touch state; the next tap
 * either starts a copy through CopyStart or cancels everything. While copyMode is on, Update calls
 * CopyData once per copy interval, and each transfer goes through HandleTestPoints. Copying
 * continues until the pupil runs out of points or the reservoir cannot take them. During the copy
 * the target is flagged as processed and as ignoring its charm delay, and DeactivateCopyMode
 * clears both flags.
 */
using System.Collections.Generic;
using UnityEngine;

public class SkillCopyController : SkillCopyStorage, ISkillController
{
	/// <summary>
	/// Game time of the next copy tick; CopyStart and each HandleTestPoints call set it one copy
	/// interval ahead.
	/// </summary>
	private float endOfDelay;
	/// <summary>
	/// Set only after the tapped object passes IsValidTarget, and set back to null by
	/// DeactivateCopyMode; GetCopyTarget returns it.
	/// </summary>
	private GameObject target;
	private bool copyMode;
	private TestPointScript selfTestPoints;
	/// <summary>
	/// Assigned together with target in CopyStart, because DeactivateCopyMode calls SetIsProcessed
	/// on it whenever target is set.
	/// </summary>
	private TestPointScript targetTestPoints;
	private EffectHover effectHover;
	private ReservoirScript reservoir;
	private AnimationScript animationScript;
	private List<GameObject> targetList = new List<GameObject>();
	private CharacterMainController characterMainController;
	private ProgressbarMarkerScript progressMarker;

	protected override void Awake()
	{
		base.Awake();
		characterMainController = GetComponent<CharacterMainController>();
		reservoir = GetComponent<ReservoirScript>();
		animationScript = characterMainController.GetAnimationScript();
	}

	private void Update()
	{
		if (!Singleton<GameManager>.Instance.IsPaused())
		{
			if (Singleton<TouchStateManager>.Instance.IsCurrentState(TouchStateManager.states.SkillCopy) &&
			    Input.GetMouseButtonDown(0))
			{
				var ray = Camera.main.ScreenPointToRay(Input.mousePosition);
				RaycastHit hit;

				if (Physics.Raycast(ray, out hit, Mathf.Infinity, Config.Layer.game))
				{
					if (IsValidTarget(hit.collider.gameObject))
					{
						target = hit.collider.gameObject;
						CopyStart();
					}
					else
					{
						DeactivateCopyMode(true);
					}
				}
				else
				{
					DeactivateCopyMode(true);
				}
			}

			if (copyMode && endOfDelay <= Singleton<TimeManager>.Instance.GetTime(true))
			{
				CopyData();
			}
		}
	}

	public void Execute()
	{
		if (Singleton<TutorialManager>.Instance.IsInTutorial())
		{
			Singleton<TutorialManager>.Instance.SetActionDone(Config.Tutorial.actionNames.SkillCopySelected);
		}

		ActivateCopyMode();
		AddingUsageCounter();

		if (GetUsageCounter() >= 20 && Singleton<GameManager>.Instance.GetMissionStorage().GetMissionType() != Config.Mission.types.Practice)
		{
			Singleton<AchievementManager>.Instance.SetBooleanAchievementValue(Config.Achievements.uuids.MissionsUsedASkill20Times, true);
		}
	}

	/// <summary>
	/// A copy target must already be charmed and within field range, must hold test points and must
	/// not have the Unavailable status. The reservoir must also report that it can handle the
	/// target's points, checked with false and category A. The target needs PositionScript,
	/// CharmingScript, TestPointScript and CharacterStatusScript.
	/// </summary>
	private bool IsValidTarget(GameObject target)
	{
		if (target != null)
		{
			if (IsValidTargetTag(target.tag))
			{
				var checkRange = GetFieldRange();
				var positionScript = target.GetComponent<PositionScript>();
				var validRange = positionScript.IsInRange(checkRange, GetComponent<PositionScript>().GetMapCoordinate(), false);
				var charmingScript = target.GetComponent<CharmingScript>();
				var validCharmState = charmingScript.IsCharmed();
				var testPointScript = target.GetComponent<TestPointScript>();
				var characterStatusScript = target.GetComponent<CharacterStatusScript>();
				var hasTestPoints = testPointScript.HasTestPoints();
				var canHandleTestPoints = reservoir.CanHandleGivenTestPoints(testPointScript.currenTestPoints, false, Config.Classroom.testPointCategories.A);

				if (validRange && validCharmState && hasTestPoints && canHandleTestPoints &&
				    !characterStatusScript.HasStatus(CharacterStatusScript.status.Unavailable))
				{
					return true;
				}
			}
		}

		return false;
	}

	private void ActivateCopyMode()
	{
		Singleton<TouchStateManager>.Instance.SetState(TouchStateManager.states.SkillCopy);

		var characterObjectList = new List<GameObject>();

		// Candidates are gathered across the whole scene with FindGameObjectsWithTag.
		foreach (var validTargetTag in GetValidTargetTags())
		{
			characterObjectList.AddRange(GameObject.FindGameObjectsWithTag(validTargetTag));
		}

		foreach (var characterObject in characterObjectList)
		{
			if (IsValidTarget(characterObject))
			{
				// Tutorial pupils between steps 1_1_1 and 1_14_6 get a tap marker instead of the
				// glow, and ResetCharacterStatus checks the same condition to hide it.
				if (Singleton<TutorialManager>.Instance.IsInTutorial() &&
				    Singleton<TutorialManager>.Instance.IsStep("1_1_1") &&
				    !Singleton<TutorialManager>.Instance.IsStep("1_14_6"))
				{
					var visualEffectScript = characterObject.GetComponent<VisualEffectScript>();
					visualEffectScript.ShowTutorialMarker(VisualEffectScript.effect.MarkerTutorialTap, true,
						MapTileScript.effect.Green, true);
					visualEffectScript.SetTutorialMarkerPosition(Config.Tutorial.highlightPositions["SkillTargetHighlight"]);
					visualEffectScript.SetTutorialMarkerScale(Config.Tutorial.highlightScale["SkillTargetHighlight"]);
				}
				else
				{
					characterObject.GetComponent<VisualEffectScript>().ShowGlowHighlight(true);
				}

				targetList.Add(characterObject);
			}
		}

		GetComponent<CharacterMainController>().SetActiveSkill(uuid);
	}

	private void DeactivateCopyMode(bool completeReset = false)
	{
		if (completeReset)
		{
			Singleton<TouchStateManager>.Instance.ResetState(TouchStateManager.states.SkillCopy, 0.1f);
			ResetCharacterStatus();
		}

		animationScript.SetAnimation(Config.Animation.prefix.stand, 0f, null);

		// Releases the flags set in CopyStart. Nulling target makes a second call skip this block.
		if (target != null)
		{
			target.GetComponent<CharmingScript>().SetIgnoreCharmDelay(false);
			targetTestPoints.SetIsProcessed(false);
			target = null;
		}

		targetList.Clear();
		copyMode = false;
		GetComponent<CharacterMainController>().UnsetActiveSkill();

		if (effectHover != null)
		{
			effectHover.StopEffect();
		}

		// The marker is unregistered only when a ProgressbarManager exists, which matches the
		// registration in CopyStart.
		if (FindObjectOfType(typeof (ProgressbarManager)))
		{
			Singleton<ProgressbarManager>.Instance.UnregisterMarker(progressMarker, Config.Skills.uuids.None);
		}
	}

	private void CopyStart()
	{
		ActivateCooldown(0f);
		copyMode = true;

		// The pupil ignores its charm delay until DeactivateCopyMode clears this flag.
		target.GetComponent<CharmingScript>().SetIgnoreCharmDelay(true);

		Singleton<TouchStateManager>.Instance.ResetState(TouchStateManager.states.SkillCopy, 0f);
		ResetCharacterStatus();
		// The copy animation faces the diagonal toward the target's map coordinate.
		var diagonalDirection = animationScript.GetDiagonalDirectionByTargetCoordinate(target.GetComponent<PositionScript>().GetMapCoordinate());
		animationScript.SetAnimation(Config.Animation.prefix.copy, 0f, diagonalDirection);

		selfTestPoints = GetComponent<TestPointScript>();
		targetTestPoints = target.GetComponent<TestPointScript>();
		targetTestPoints.SetIsProcessed(true);

		target.GetComponent<CharacterStatusScript>().RemoveStatus(CharacterStatusScript.status.Highlighted);
		MasterAudio.FireCustomEvent("CharacterClick");

		effectHover =
			Singleton<EffectManager>.Instance.LoadHoverEffect(GetUuid().ToString(),
				Singleton<ClassroomRendererManager>.Instance.uiContainerTransform);
		effectHover.SetDepth(target.GetComponent<UITexture>().depth + 5);
		effectHover.SetPosition(target.transform.position);
		effectHover.StartEffect();

		if (FindObjectOfType(typeof (ProgressbarManager)))
		{
			// Points to copy are summed per category as the smaller of the target's points and the
			// reservoir's remaining room. For example, target A 30 and B 10 with room A 20 and B
			// 50 gives 20 + 10 = 30. With a copy amount of 10 and an interval of 1, that is 3
			// ticks, so the duration is 3.
			var pointsNeeded = 0;

			foreach (var targetTestPoint in targetTestPoints.currenTestPoints)
			{
				if (reservoir.GetTestPointRestReservior(targetTestPoint.Key) > targetTestPoint.Value)
				{
					pointsNeeded += targetTestPoint.Value;
				}
				else
				{
					pointsNeeded += reservoir.GetTestPointRestReservior(targetTestPoint.Key);
				}
			}

			var interval = GetCopyInterval();
			var neededTargetTestPoints = (float) pointsNeeded/(float) GetCopyAmount();
			var duration = Mathf.Ceil(neededTargetTestPoints)*interval;
			progressMarker = Singleton<ProgressbarManager>.Instance.RegisterMarker(characterMainController.GetUuid(), duration,
				Config.Skills.uuids.None);
		}

		// The first tick comes one interval after the tap.
		endOfDelay = Singleton<TimeManager>.Instance.GetTime(true) + GetCopyInterval();
	}

	/// <summary>
	/// Picks up to two categories, in enumeration order, where the target has points and the
	/// reservoir has room. A second category is taken only when CanGatherSimultaneously is true;
	/// otherwise the loop stops at the first. A null targetTestPoints makes the tick do nothing,
	/// and finding no category ends the copy.
	/// </summary>
	private void CopyData()
	{
		var firstRestReservoir = 0;
		var firstCategory = Config.Classroom.testPointCategories.A;
		var secondRestReservoir = 0;
		var secondCategory = Config.Classroom.testPointCategories.A;

		if (targetTestPoints != null)
		{
			foreach (var targetTestPoint in targetTestPoints.currenTestPoints)
			{
				if (targetTestPoint.Value > 0)
				{
					var restReservior = reservoir.GetTestPointRestReservior(targetTestPoint.Key);
					if (restReservior > 0)
					{
						if (firstRestReservoir > 0 && CanGatherSimultaneously())
						{
							secondRestReservoir = restReservior;
							secondCategory = targetTestPoint.Key;
							break;
						}
						else if (firstRestReservoir == 0)
						{
							firstRestReservoir = restReservior;
							firstCategory = targetTestPoint.Key;

							if (!CanGatherSimultaneously())
							{
								break;
							}
						}
					}
				}
			}

			if (firstRestReservoir > 0)
			{
				HandleTestPoints(firstRestReservoir, firstCategory);

				if (secondRestReservoir > 0)
				{
					HandleTestPoints(secondRestReservoir, secondCategory);
				}

				// The copy ends when the target is empty or the reservoir can no longer handle its
				// remaining points. Otherwise the next tick follows after the interval set in
				// HandleTestPoints.
				if (!targetTestPoints.HasTestPoints() || !reservoir.CanHandleGivenTestPoints(targetTestPoints.currenTestPoints, false, Config.Classroom.testPointCategories.A))
				{
					DeactivateCopyMode();
					Singleton<ClassroomManager>.Instance.radialMenu.ExecuteUsableCheck();
				}
			}
			else
			{
				DeactivateCopyMode();
			}
		}
	}

	/// <summary>
	/// Moves at most the copy amount, capped by the reservoir room; for example, amount 10 with
	/// room 4 moves 4. The target is debited first, and the value RecalculateTestPoints returns,
	/// not copyAmount, is credited to this character and to the reservoir.
	/// </summary>
	public void HandleTestPoints(int restReservoir, Config.Classroom.testPointCategories category)
	{
		var copyAmount = GetCopyAmount();

		if (restReservoir < GetCopyAmount())
		{
			copyAmount = restReservoir;
		}

		var returnp = targetTestPoints.RecalculateTestPoints(copyAmount*-1, category);
		selfTestPoints.RecalculateTestPoints(returnp, category);

		endOfDelay = Singleton<TimeManager>.Instance.GetTime(true) + GetCopyInterval();

		reservoir.RecalculateReservoirPoints(returnp, category, false);
	}

	private void ResetCharacterStatus()
	{
		foreach (var character in targetList)
		{
			if (Singleton<TutorialManager>.Instance.IsInTutorial() &&
			    Singleton<TutorialManager>.Instance.IsStep("1_1_1") &&
			    !Singleton<TutorialManager>.Instance.IsStep("1_14_6"))
			{
				var visualEffectScript = character.GetComponent<VisualEffectScript>();
				visualEffectScript.HideTutorialMarker(true);
			}
			else
			{
				character.GetComponent<VisualEffectScript>().HideGlowHighlight();
			}
		}
	}

	/// <summary>
	/// Returns true at the first valid pupil while the character is not cheating; unlike the charm
	/// skill, it does not check whether a copy is already running.
	/// </summary>
	public bool IsUsable()
	{
		var characterObjectList = new List<GameObject>();

		foreach (var validTargetTag in GetValidTargetTags())
		{
			characterObjectList.AddRange(GameObject.FindGameObjectsWithTag(validTargetTag));
		}

		foreach (var characterObject in characterObjectList)
		{
			if (IsValidTarget(characterObject) && !characterMainController.IsCheating())
			{
				return true;
			}
		}

		return false;
	}

	public GameObject GetCopyTarget()
	{
		return target;
	}

	public void Abort()
	{
		DeactivateCopyMode(true);
		// Abort also stops any playing Copy sound, which the normal end of a copy does not do.
		MasterAudio.StopAllOfSound("Copy");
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
