/*
 * Runs the communicator skill, a timed dial-up that may fill this character's reservoir. Execute
 * stores a finish time, blocks the character, registers a progress marker and spawns an animated
 * communicator prop. Update calls ExecuteTestPointGathering once that time passes, or calls Abort
 * when the player taps this character while it has the Timer status. Both endings go through
 * ResetSkill, which clears the timer, unblocks the character, destroys the prop and removes the
 * marker.
 */
using UnityEngine;

public class SkillCommunicatorController : SkillCommunicatorStorage, ISkillController
{
	/// <summary>
	/// Game time at which the dial-up finishes; 0 means nothing is pending, and both endings set it
	/// back to 0.
	/// </summary>
	private float executeTestPointGathering;
	private CharacterMainController characterMainController;
	private ReservoirScript reservoirScript;
	private AnimationScript animationScript;
	private Object communicatorObject;
	private GameObject communicatorGameObject;
	private ProgressbarMarkerScript progressMarker;

	protected override void Awake()
	{
		base.Awake();
		characterMainController = GetComponent<CharacterMainController>();
		reservoirScript = GetComponent<ReservoirScript>();
		animationScript = characterMainController.GetAnimationScript();
		communicatorObject = Resources.Load("Prefabs/Classroom/" + Config.Skill.Communicator.communicatorName);
	}

	private void Update()
	{
		if (!Singleton<GameManager>.Instance.IsPaused())
		{
			if (Input.GetMouseButtonDown(0))
			{
				if (characterMainController.GetCharacterStatusScript().HasStatus(CharacterStatusScript.status.Timer))
				{
					var ray = Camera.main.ScreenPointToRay(Input.mousePosition);
					RaycastHit hit;

					if (Physics.Raycast(ray, out hit, Mathf.Infinity, Config.Layer.game))
					{
						// Only a tap on this character's own collider aborts; taps anywhere else
						// leave the dial-up running.
						if (gameObject.GetInstanceID() == hit.collider.gameObject.GetInstanceID())
						{
							Abort();
						}
					}
				}
			}

			if (executeTestPointGathering != 0 && executeTestPointGathering <= Singleton<TimeManager>.Instance.GetTime(true))
			{
				ExecuteTestPointGathering();
			}
		}
	}

	private void ExecuteTestPointGathering()
	{
		animationScript.SetAnimation(Config.Animation.prefix.communicatorReverse, 0f, null);
		executeTestPointGathering = 0;

		var triggerRange = Random.Range(0, 100);
		var triggerChance = GetTriggerChance();

		// The roll is 0 to 99 against the trigger chance, so a chance of 60 succeeds on 61 of the
		// 100 values. On success, each category's needed sum from the reservoir's targets is added
		// and the cooldown extension applies. On failure, the reservoir fail is shown and the
		// cooldown reduction applies.
		if (triggerRange <= triggerChance)
		{
			var sumTargetTestPoints = reservoirScript.GetTargetsNeededTestPointsSum();

			foreach (var targetTestPoint in sumTargetTestPoints)
			{
				reservoirScript.RecalculateReservoirPoints(targetTestPoint.Value, targetTestPoint.Key, true);
			}


			ActivateCooldown(GetCooldownExtension());
		}
		else
		{
			reservoirScript.ShowReservoirFail();
			ActivateCooldown(GetCooldownReduction());
		}

		ResetSkill();
	}

	public void Execute()
	{
		executeTestPointGathering = Singleton<TimeManager>.Instance.GetTime(true) + GetDialUpDuration();
		progressMarker = Singleton<ProgressbarManager>.Instance.RegisterMarker(characterMainController.GetUuid(),
			GetDialUpDuration(), Config.Skills.uuids.None);
		animationScript.SetAnimation(Config.Animation.prefix.communicator, 0f, null);
		MasterAudio.FireCustomEvent("Communicator");
		characterMainController.SetActiveSkill(GetUuid());
		characterMainController.SetBlockedStatus(true);

		communicatorGameObject = Instantiate(communicatorObject) as GameObject;
		// The prefab's local scale is saved before reparenting and restored afterwards, because
		// Unity keeps the world scale when a parent is assigned.
		var explorerScale = communicatorGameObject.transform.localScale;
		communicatorGameObject.transform.parent = Singleton<ClassroomRendererManager>.Instance.rootCharacterObject.transform;
		var position = transform.localPosition;
		var boxCollider = GetComponent<BoxCollider>();
		// Places the prop 50 units left of this character's local position, at the collider's
		// height minus 20.
		position.y = position.y + boxCollider.size.y - 20;
		position.x = position.x - 50;
		communicatorGameObject.transform.localPosition = position;
		communicatorGameObject.transform.localScale = explorerScale;
		SetAnimationOfCommunicator();

		AddingUsageCounter();

		if (GetUsageCounter() >= 20 && Singleton<GameManager>.Instance.GetMissionStorage().GetMissionType() != Config.Mission.types.Practice)
		{
			Singleton<AchievementManager>.Instance.SetBooleanAchievementValue(Config.Achievements.uuids.MissionsUsedASkill20Times, true);
		}
	}

	private void SetAnimationOfCommunicator()
	{
		var XMLAniLoader = new XMLAnimationLoader();
		XMLAniLoader.LoadAnimationFromXML(Config.Skill.Communicator.communicatorName);
		var communicatorAnimationScript = communicatorGameObject.GetComponent<AnimationScript>();
		communicatorAnimationScript.StartAnimationScript(Config.Skill.Communicator.communicatorName);
	}

	public bool IsUsable()
	{
		// The skill is usable only at home with a reservoir that is not full; a running dial-up is
		// not checked.
		if (characterMainController.GetPositionScript().CheckForHome() && !reservoirScript.IsFull())
		{
			return true;
		}

		return false;
	}

	public void ResetSkill()
	{
		executeTestPointGathering = 0;
		characterMainController.UnsetActiveSkill();
		characterMainController.SetBlockedStatus(false);
		characterMainController.GetVisualEffectScript().ResetTimer(0.1f);
		Destroy(communicatorGameObject);
		Singleton<ProgressbarManager>.Instance.UnregisterMarker(progressMarker, Config.Skills.uuids.None);
	}

	public void Abort()
	{
		ResetSkill();
		// Uses ActivateCooldown(0) instead of the extension or reduction a finished dial-up
		// applies, and plays the same reverse animation.
		ActivateCooldown(0);
		animationScript.SetAnimation(Config.Animation.prefix.communicatorReverse, 0f, null);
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
