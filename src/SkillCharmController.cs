/*
 * Runs the charm skill for one character as a tap-to-target flow. Execute highlights every valid
 * pupil and switches the touch state to SkillCharm, and the next tap in Update either starts the
 * charm on a valid pupil through CharmStart or cancels it completely. Once started, charmMode and
 * endOfDelay drive a timed loop in Update that calls CharmPupil once per interval until the target
 * is charmed or can no longer be charmed. DeactivateCharmMode then resets the animation, particle
 * effect, progress marker and target list. The ISkillController members at the end forward to the
 * inherited storage methods.
 */
using System.Collections.Generic;
using UnityEngine;

public class SkillCharmController : SkillCharmStorage, ISkillController
{
	/// <summary>
	/// Set from the raycast hit before validation, so it can still hold an invalid object after a
	/// cancelled tap.
	/// </summary>
	private GameObject target;
	/// <summary>
	/// True from CharmStart until DeactivateCharmMode; it gates the timed ticks in Update and makes
	/// IsUsable return false.
	/// </summary>
	private bool charmMode;
	private CharmingScript targetCharmingScript;
	/// <summary>
	/// Game time from TimeManager.GetTime(true) at which the next charm tick runs; CharmStart and
	/// each tick push it one charm interval ahead.
	/// </summary>
	private float endOfDelay;
	private EffectParticleEmitter effectParticleEmitter;
	/// <summary>
	/// Holds each pupil found valid when charm mode was activated. It stays filled during the charm
	/// so peer pressure can pick a second pupil, and only DeactivateCharmMode clears it.
	/// </summary>
	private List<GameObject> targetList = new List<GameObject>();
	private AnimationScript animationScript;
	private CharacterMainController characterMainController;
	private ProgressbarMarkerScript progressMarker;

	protected override void Awake()
	{
		base.Awake();
		characterMainController = GetComponent<CharacterMainController>();
		animationScript = characterMainController.GetAnimationScript();
	}

	private void Update()
	{
		if (!Singleton<GameManager>.Instance.IsPaused())
		{
			if (Singleton<TouchStateManager>.Instance.IsCurrentState(TouchStateManager.states.SkillCharm) &&
			    Input.GetMouseButtonDown(0))
			{
				var ray = Camera.main.ScreenPointToRay(Input.mousePosition);
				RaycastHit hit;

				// Only colliders on the game layer (20) are hit. A tap that
				// hits nothing on that layer, or hits an invalid pupil, cancels the whole skill.
				if (Physics.Raycast(ray, out hit, Mathf.Infinity, Config.Layer.game))
				{
					target = hit.collider.gameObject;

					if (IsValidTarget(target))
					{
						CharmStart();
					}
					else
					{
						DeactivateCharmMode(true);
					}
				}
				else
				{
					DeactivateCharmMode(true);
				}
			}

			// Runs at most one tick per frame. Because each tick reschedules endOfDelay, ticks are
			// spaced by the charm interval.
			if (charmMode && endOfDelay <= Singleton<TimeManager>.Instance.GetTime(true))
			{
				CharmPupil();
			}
		}
	}

	public void Execute()
	{
		ActivateCharmMode();

		if (Singleton<TutorialManager>.Instance.IsInTutorial())
		{
			Singleton<TutorialManager>.Instance.SetActionDone(Config.Tutorial.actionNames.SkillCharmSelected);
		}

		AddingUsageCounter();

		// The achievement flag is set on the 20th use and on every later one, except in Practice
		// missions.
		if (GetUsageCounter() >= 20 && Singleton<GameManager>.Instance.GetMissionStorage().GetMissionType() != Config.Mission.types.Practice)
		{
			Singleton<AchievementManager>.Instance.SetBooleanAchievementValue(Config.Achievements.uuids.MissionsUsedASkill20Times, true);
		}
	}

	/// <summary>
	/// A pupil qualifies only when its tag is a valid target tag other than PartyMember, it lies
	/// within the field range of this character's map coordinate, and it is neither charmed nor
	/// blocked. A null object is rejected, and the target must carry PositionScript and
	/// CharmingScript.
	/// </summary>
	private bool IsValidTarget(GameObject target)
	{
		if (target != null)
		{
			if (target.tag != "PartyMember" && IsValidTargetTag(target.tag))
			{
				var fieldRange = GetFieldRange();
				var validRange = target.GetComponent<PositionScript>().IsInRange(fieldRange, GetComponent<PositionScript>().GetMapCoordinate(), false);
				var charmingScript = target.GetComponent<CharmingScript>();
				var alreadyCharmed = charmingScript.IsCharmed();
				var isBlocked = charmingScript.IsBlocked();

				if (validRange && !alreadyCharmed && !isBlocked)
				{
					return true;
				}
			}
		}

		return false;
	}

	private void ActivateCharmMode()
	{
		Singleton<TouchStateManager>.Instance.SetState(TouchStateManager.states.SkillCharm);

		// Candidates come from the renderer manager's per-tag lists, and a tag with a null list is
		// skipped.
		var characterObjectList = new List<GameObject>();

		foreach (var validTargetTag in GetValidTargetTags())
		{
			var characterList = Singleton<ClassroomRendererManager>.Instance.GetCharacterByTag(validTargetTag);
			if (characterList != null)
			{
				characterObjectList.AddRange(characterList);
			}
		}

		foreach (var characterObject in characterObjectList)
		{
			if (IsValidTarget(characterObject))
			{
				// In the tutorial, between steps 1_1_1 and 1_14_6, pupils get a tap marker instead
				// of the glow. ResetCharacterStatus uses the same condition to hide whichever one
				// was shown, so both conditions must change together.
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

		characterMainController.SetActiveSkill(uuid);
	}

	/// <summary>
	/// completeReset is true only when the charm is cancelled before it starts, by a missed or
	/// invalid tap or by Abort. After CharmStart the touch state and highlights are already reset,
	/// so the normal end passes false.
	/// </summary>
	private void DeactivateCharmMode(bool completeReset = false)
	{
		if (completeReset)
		{
			Singleton<TouchStateManager>.Instance.ResetState(TouchStateManager.states.SkillCharm, 0.1f);
			ResetCharacterStatus();
		}

		animationScript.SetAnimation(Config.Animation.prefix.stand, 0f, null);
		targetList.Clear();
		charmMode = false;
		GetComponent<CharacterMainController>().UnsetActiveSkill();

		if (effectParticleEmitter != null)
		{
			effectParticleEmitter.StopEffect();
		}

		// The marker is unregistered only when a ProgressbarManager exists in the scene, which is
		// the same condition CharmStart uses to register it.
		if (FindObjectOfType(typeof (ProgressbarManager)))
		{
			Singleton<ProgressbarManager>.Instance.UnregisterMarker(progressMarker, Config.Skills.uuids.None);
		}
	}

	private void CharmStart()
	{
		ActivateCooldown(0f);
		charmMode = true;
		// Touch state and highlights are dropped at once, so later taps no longer reach target
		// selection in Update. targetList itself stays filled.
		Singleton<TouchStateManager>.Instance.ResetState(TouchStateManager.states.SkillCharm, 0f);
		ResetCharacterStatus();
		animationScript.SetAnimation(Config.Animation.prefix.charm, 0f, null);
		targetCharmingScript = target.GetComponent<CharmingScript>();
		MasterAudio.FireCustomEvent("CharacterClick");

		effectParticleEmitter =
			Singleton<EffectManager>.Instance.LoadParticleEmitter(GetUuid().ToString(),
				Singleton<ClassroomRendererManager>.Instance.uiContainerTransform);
		// The particles are drawn 5 depth units above the target's UITexture.
		effectParticleEmitter.SetDepth(target.GetComponent<UITexture>().depth + 5);
		effectParticleEmitter.SetSpawnPosition(target.transform.position);
		effectParticleEmitter.StartEffect();

		if (FindObjectOfType(typeof (ProgressbarManager)))
		{
			// The marker length is the number of ticks needed to reach the maximum points, times
			// the interval. For example, with a maximum of 100, current 40, amount 25 and interval
			// 0.5: 60 / 25 = 2.4, which rounds up to 3 ticks, giving 1.5.
			var interval = GetCharmInterval();
			var pointsNeeded =
				((float) Config.Classroom.maxCharmPoints - (float) targetCharmingScript.GetCurrentCharmingPoints());
			var duration = Mathf.Ceil(pointsNeeded/GetCharmAmount())*interval;
			progressMarker = Singleton<ProgressbarManager>.Instance.RegisterMarker(characterMainController.GetUuid(), duration,
				Config.Skills.uuids.None);
		}

		// The first tick comes one interval after the tap, not at once.
		endOfDelay = Singleton<TimeManager>.Instance.GetTime(true) + GetCharmInterval();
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
	/// Runs one charm tick. If the target is already charmed, or its points exceed its maximum, the
	/// charm ends at once. Otherwise the charm amount is added, and once IsCharmed turns true the
	/// result, peer pressure and tutorial check are applied before the charm ends.
	/// </summary>
	private void CharmPupil()
	{
		if (!targetCharmingScript.IsCharmed())
		{
			if (targetCharmingScript.GetCurrentCharmingPoints() <= targetCharmingScript.GetMaxCharmingPoints())
			{
				targetCharmingScript.AddCharmingPoints(GetCharmAmount());
				endOfDelay = Singleton<TimeManager>.Instance.GetTime(true) + GetCharmInterval();

				if (targetCharmingScript.IsCharmed())
				{
					// A pupil with test points stays charmed for the skill's charm duration. A
					// pupil without any shows the sorry text and gets the permanent charming
					// status instead.
					if (target.GetComponent<TestPointScript>().HasTestPoints())
					{
						targetCharmingScript.SetCharmDelay(GetCharmDuration());
					}
					else
					{
						target.GetComponent<VisualEffectScript>().TriggerEffectText("sorry");
						targetCharmingScript.SetPermanentCharmingStatus(true, false);
					}

					if (CanUsePeerPressure())
					{
						// With ints, Random.Range returns 0 to 99, and the roll passes when it is
						// at most the chance. For example, a chance of 30 passes on 31 of the 100
						// values.
						var triggerRange = Random.Range(0, 100);
						var triggerChance = GetPeerPressureTriggerChance();

						if (triggerRange <= triggerChance)
						{
							// Peer pressure affects at most one other pupil: the first uncharmed,
							// non-target entry of targetList, which gets 100 points and the same
							// test-point handling. This must run before DeactivateCharmMode clears
							// the list.
							foreach (var characterObject in targetList)
							{
								var characterCharmingScript = characterObject.GetComponent<CharmingScript>();

								if (characterObject.GetInstanceID() != target.GetInstanceID() &&
								    !characterCharmingScript.IsCharmed())
								{
									if (characterObject.GetComponent<TestPointScript>().HasTestPoints())
									{
										characterCharmingScript.AddCharmingPoints(100);
										characterCharmingScript.SetCharmDelay(GetCharmDuration());
									}
									else
									{
										characterObject.GetComponent<VisualEffectScript>().TriggerEffectText("sorry");
										characterCharmingScript.SetPermanentCharmingStatus(true, false);
									}

									break;
								}
							}
						}
					}

					if (Singleton<TutorialManager>.Instance.IsInTutorial() &&
						Singleton<TutorialManager>.Instance.IsStep("1_1_1"))
					{
						Singleton<TutorialManager>.Instance.CheckForConditionFulfilled(Config.Tutorial.actionNames.NeutralPupilCharmed,
							target);
					}

					// No complete reset is needed here because CharmStart already cleared the
					// touch state and highlights. The radial menu then re-checks which skills are
					// usable.
					DeactivateCharmMode();
					Singleton<ClassroomManager>.Instance.radialMenu.ExecuteUsableCheck();
				}
			}
			else
			{
				DeactivateCharmMode();
			}
		}
		else
		{
			DeactivateCharmMode();
		}
	}

	/// <summary>
	/// Searches the whole scene by tag and stops at the first valid pupil. The skill is usable only
	/// when no charm is running and the character is not cheating.
	/// </summary>
	public bool IsUsable()
	{
		var hasValidTargets = false;
		var characterObjectList = new List<GameObject>();

		foreach (var validTargetTag in GetValidTargetTags())
		{
			characterObjectList.AddRange(GameObject.FindGameObjectsWithTag(validTargetTag));
		}

		foreach (var characterObject in characterObjectList)
		{
			if (IsValidTarget(characterObject))
			{
				hasValidTargets = true;
				break;
			}
		}

		return (!charmMode && hasValidTargets && !characterMainController.IsCheating());
	}

	public void Abort()
	{
		DeactivateCharmMode(true);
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
