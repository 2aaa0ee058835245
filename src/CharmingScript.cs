/*
 * Tracks whether a pupil is charmed. Charm points build up to a maximum taken from
 * Config.Classroom.maxCharmPoints, and reaching it charms the pupil, shows its test points and
 * turns its texture white; when the charm expires the texture turns gray and the points reset.
 * Expiry is a game-time deadline in charmDelay, checked in Update, and the tutorial and
 * ignoreCharmDelay both suspend it. A permanent charm and a blocked state each override the timed
 * charm, and every timed status change asks the radial menu to recheck which actions are usable.
 */
using UnityEngine;
using System.Collections.Generic;

public class CharmingScript : CCMonoBehaviour
{
	public GameObject testPoints;
	public Animator animator;
	
	private TestPointScript testPointScript;
	private TestPointNeedsScript testPointNeedsScript;
	private AnimationScript animationScript;
	private VisualEffectScript visualEffectScript;
	
	private int maxCharmingPoints = Config.Classroom.maxCharmPoints;
	private int currentCharmingPoints;
	private bool isCharmed;
	private bool permanentCharmed;
	/// <summary>
	/// Absolute game time from TimeManager.GetTime(false) at which the charm ends; set to 0 when
	/// the pupil is blocked.
	/// </summary>
	private float charmDelay;
	private bool ignoreCharmDelay;
	private bool isThreaten;
	private bool isLovely;
	private bool isBlocked;
	
	
	private void Awake()
	{
		testPointScript = GetComponent<TestPointScript>();
		testPointNeedsScript = GetComponent<TestPointNeedsScript>();
		animationScript = GetComponent<AnimationScript>();
		visualEffectScript = GetComponent<VisualEffectScript>();
		
		// Pupils with a TestPointNeedsScript show their test points from the start.
		if (permanentCharmed || testPointNeedsScript != null)
			ShowTestPoints();
	}
	
	
	private void Update()
	{
		if (!Singleton<GameManager>.Instance.IsPaused())
		{
			// Timed expiry applies only to a normal charm, so permanent or blocked pupils keep
			// their state. Example: with charmDelay 10, decharm fires on every frame from time 7.8
			// on, and once the time passes 10 the charm is removed.
			if (isCharmed && !permanentCharmed && !isBlocked)
			{
				// Remove charm.
				if (!Singleton<TutorialManager>.Instance.IsInTutorial() && charmDelay < Singleton<TimeManager>.Instance.GetTime(false) && !ignoreCharmDelay)
					SetCharmingStatus(false);
				
				// 2.2s, is equal to the decharm animation.
				if (!Singleton<TutorialManager>.Instance.IsInTutorial() && charmDelay - Singleton<TimeManager>.Instance.GetTime(false) <= 2.2f && !ignoreCharmDelay)
					animator.SetTrigger("decharm");
			}
		}
	}
	
	
	public void SetIgnoreCharmDelay(bool ignoreCharmDelay)
	{
		// If previously the charm delay was ignored and now this mode will be disabled, then let the charm last at least 2.2s more.
		if (this.ignoreCharmDelay && !ignoreCharmDelay && charmDelay <= Singleton<TimeManager>.Instance.GetTime(false) + 2.2f)
			charmDelay = Singleton<TimeManager>.Instance.GetTime(false) + 2.2f;
		
		// Example: at time 20, an expired charmDelay of 5 becomes 22.2 when ignoring is turned
		// off.
		this.ignoreCharmDelay = ignoreCharmDelay;
	}
	
	
	public int GetCurrentCharmingPoints()
	{
		return currentCharmingPoints;
	}
	
	
	public int GetMaxCharmingPoints()
	{
		return maxCharmingPoints;
	}
	
	
	/// <summary>
	/// Blocked pupils keep their current visibility. A TestPointNeedsScript forces the points
	/// visible; otherwise they show only when show is true and points exist.
	/// </summary>
	private void ShowTestPoints(bool show = true)
	{
		if (!isBlocked)
		{
			if (testPointNeedsScript != null || (testPointScript.HasTestPoints() && show))
				testPoints.SetActive(true);
			else
				testPoints.SetActive(false);
		}
	}
	
	
	/// <summary>
	/// Points are added only while below the maximum and may overshoot it. At or above the maximum,
	/// each call charms the pupil again without adding. Example: with a maximum of 3, current 2
	/// plus amount 2 gives 4 and charms.
	/// </summary>
	public void AddCharmingPoints(int amount)
	{
		if (!isBlocked)
		{
			if (currentCharmingPoints < maxCharmingPoints)
			{
				currentCharmingPoints += amount;
				
				// On max charm points, set charming status 'true'.
				if (currentCharmingPoints >= maxCharmingPoints)
				{
					SetCharmingStatus(true);
					CheckForAllPupilsCharmed();
				}
			}
			else
			{
				SetCharmingStatus(true);
				CheckForAllPupilsCharmed();
			}
		}
	}
	
	
	/// <summary>
	/// Neutral pupils count as charmed through IsCharmed, permanent charm included, and an empty
	/// list counts as all charmed. Practice missions never set the achievement.
	/// </summary>
	public void CheckForAllPupilsCharmed()
	{
		bool allCharmed = true;
		List<GameObject> allPupilsList = Singleton<ClassroomRendererManager>.Instance.GetNeutralPupils();
		
		for (int i = 0; i < allPupilsList.Count; i++)
		{
			CharmingScript charmingScript = allPupilsList[i].GetComponent<CharmingScript>();

			if (!charmingScript.IsCharmed())
				allCharmed = false;
		}
		
		if (allCharmed && Singleton<GameManager>.Instance.GetMissionStorage().GetMissionType() != Config.Mission.types.Practice)
			Singleton<AchievementManager>.Instance.SetBooleanAchievementValue(Config.Achievements.uuids.MissionsCharmedEveryNeutralPupilInTheClassroom, true);
	}
	
	
	/// <summary>
	/// Takes a duration in seconds and stores the absolute end time.
	/// </summary>
	public void SetCharmDelay(float charmDelay)
	{
		this.charmDelay = Singleton<TimeManager>.Instance.GetTime(false) + charmDelay;
	}
	
	
	public bool IsCharmed()
	{
		return isCharmed || permanentCharmed;
	}
	
	
	public bool IsPermanentCharmed()
	{
		return permanentCharmed;
	}
	
	
	/// <summary>
	/// Blocked or permanently charmed pupils ignore this. Charming shows test points, turns the
	/// texture white and triggers the charm animation after one second. Uncharming outside the
	/// tutorial hides the points, grays the texture, drops any distribution highlight and resets
	/// points to zero; in the tutorial only isCharmed changes.
	/// </summary>
	public void SetCharmingStatus(bool status)
	{
		if (!isBlocked && !permanentCharmed)
		{
			isCharmed = status;
			
			if (status)
			{
				ShowTestPoints(true);
				SafeInvoke("PlayTestPointAnimation", 1f);
				animationScript.GetAnimationTexture().color = Color.white;
			}
			else
			{
				if (!Singleton<TutorialManager>.Instance.IsInTutorial())
				{
					ShowTestPoints(false);
					animationScript.GetAnimationTexture().color = Color.gray;
					SkillDistributionLinkController.Instance.RemoveHighlightFromPossibleDistributionMember(visualEffectScript);
					currentCharmingPoints = 0;
				}
			}
			
			Singleton<ClassroomManager>.Instance.radialMenu.ExecuteUsableCheck();
		}
	}
	
	
	private void PlayTestPointAnimation()
	{
		animator.SetTrigger("charm");
	}
	
	
	/// <summary>
	/// setValueOnly stores the flag without changing test points or color.
	/// </summary>
	public void SetPermanentCharmingStatus(bool status, bool setValueOnly = false)
	{
		if (!isBlocked)
		{
			permanentCharmed = status;
			
			if (!setValueOnly)
			{
				if (status)
				{
					ShowTestPoints();
					animationScript.GetAnimationTexture().color = Color.white;
				}
				else
				{
					ShowTestPoints(false);
					animationScript.GetAnimationTexture().color = Color.gray;
				}
			}
		}
	}
	
	
	public void SetThreatenStatus(bool status)
	{
		isThreaten = status;
	}
	
	
	public void SetLovelyStatus(bool status)
	{
		isLovely = status;
	}


	/// <summary>
	/// Uncharming has to happen before isBlocked is set, since SetCharmingStatus does nothing once
	/// the pupil is blocked. Clearing the deadline makes a later OverwriteCharmDuration start a
	/// fresh charm.
	/// </summary>
	public void SetBlockedStatus(bool status)
	{
		if (status) // On set blocked 'true' -> Reset Charm Status
		{
			SetCharmingStatus(false);
			isBlocked = status;
			charmDelay = 0f;
		}
		else
		{
			isBlocked = status;
		}
	}
	
	
	public bool IsThreaten()
	{
		return isThreaten;
	}
	
	
	public bool IsLovely()
	{
		return isLovely;
	}
	
	
	public bool IsBlocked()
	{
		return isBlocked;
	}
	
	
	/// <summary>
	/// With no deadline (0), starts a charm lasting duration. Otherwise it only extends the charm,
	/// and recharms only when it does. Example: at time 10 with a deadline of 14, duration 3
	/// changes nothing, while duration 6 sets 16.
	/// </summary>
	public void OverwriteCharmDuration(float duration)
	{
		if (charmDelay > 0f)
		{
			// Only set higher delay.
			if (charmDelay < Singleton<TimeManager>.Instance.GetTime(false) + duration)
			{
				charmDelay = Singleton<TimeManager>.Instance.GetTime(false) + duration;
				SetCharmingStatus(true);
			}
		}
		else
		{
			charmDelay = Singleton<TimeManager>.Instance.GetTime(false) + duration;
			SetCharmingStatus(true);
		}
	}
}
