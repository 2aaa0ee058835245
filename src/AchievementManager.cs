/*
 * Decides when achievements are reached and records each unlock in progress, achievement and
 * trophy storage. It also shows unlocks one at a time in a notification. The value setters feed
 * CheckAchievementForResolve, which queues a reached achievement and starts the notification if
 * none is running. CheckAchievementQueue displays the head of the queue; Update fades it out after
 * its delay, removes it and schedules the next.
 */
using UnityEngine;
using System;
using System.Linq;
using System.Collections.Generic;

public class AchievementManager : Singleton<AchievementManager>
{
	/* VARIABLES */
	#region Variables
		public Animator notifiactionAnimator;
		public UILabel achievementName;
		public UISprite achievementIcon;
		public GameObject achievementTrophyIcon;
		/// <summary>
		/// True while a notification is on screen; while it is set, new unlocks only join the
		/// queue.
		/// </summary>
		private bool activeAchievement;
		private float endOfDelay;
		/// <summary>
		/// Pending notifications in unlock order, without duplicates; index 0 is the one shown.
		/// </summary>
		private List<Config.Achievements.uuids> achievementQueue = new List<Config.Achievements.uuids>();
		private string currentAchievement = string.Empty;
	#endregion Variables



	/* UNITY METHODS */
	#region Unity Methods
		private void Update()
		{
			// Example: a notification shown at time 10 fades out once TimeManager reports 12.5 or
			// later, and the next queued one starts 0.4 s after that.
			if(this.activeAchievement && this.endOfDelay <= TimeManager.Instance.GetTime(false))
			{
				this.activeAchievement = false;
				this.notifiactionAnimator.SetTrigger("fadeOut");

				if (this.currentAchievement != string.Empty)
				{
					this.achievementQueue.Remove(Parse.StringToEnum<Config.Achievements.uuids>(this.currentAchievement));
				}

				if (this.achievementQueue.Count > 0)
				{
					SafeInvoke("CheckAchievementQueue", 0.4f);
				}
			}
		}
	#endregion Unity Methods



	/* PUBLIC METHODS */
	#region Public Methods
		public void HideAchievementLabel()
		{
			this.achievementName.transform.parent.gameObject.SetActive(false);
		}

		public void AddAchievementValue(Config.Achievements.uuids achievement, int value)
		{
			// Changes during the tutorial are ignored, and an achievement that is already reached
			// is never updated again.
			if (!TutorialManager.Instance.IsInTutorial())
			{
				AchievementStorage achievementStorage = StorageManager.Instance.GetAchievementStorage(achievement);

				if (!achievementStorage.IsAchievementReached())
				{
					achievementStorage.SetAchievementCounter(value);
					CheckAchievementForResolve(achievement, achievementStorage);
				}
			}
		}

		public void SetBooleanAchievementValue(Config.Achievements.uuids achievement, bool value)
		{
			// Boolean achievements may also change inside the tutorial, but only on step 1_10_10.
			if (!TutorialManager.Instance.IsInTutorial() || (TutorialManager.Instance.IsInTutorial() && TutorialManager.Instance.IsStep("1_10_10")))
			{
				AchievementStorage achievementStorage = StorageManager.Instance.GetAchievementStorage(achievement);

				if (!achievementStorage.IsAchievementReached())
				{
					achievementStorage.SetBooleanValue(value);
					CheckAchievementForResolve(achievement, achievementStorage);
				}
			}
		}

		public void CheckAchievementForResolve(Config.Achievements.uuids achievement, AchievementStorage achievementStorage)
		{
			int counter = achievementStorage.GetAchievementCounter();
			bool boolValue = achievementStorage.GetBooleanValue();

			// An achievement is reached when its counter meets or exceeds its int threshold, or
			// when its boolean equals the required value. One listed in neither map never
			// resolves.
			if ((Config.Achievements.achievementIntConditions.ContainsKey(achievement) && counter >= Config.Achievements.achievementIntConditions[achievement]) || (Config.Achievements.achievementBoolConditions.ContainsKey(achievement) && boolValue == Config.Achievements.achievementBoolConditions[achievement]))
			{
				if (!this.achievementQueue.Contains(achievement))
				{
					this.achievementQueue.Add(achievement);
				}

				// Progress counters are raised and saved before the achievement is flagged
				// reached. Its own storage is saved below, whether or not it resolved.
				ProgressStorage.Instance.AddChapterAchievementsUnlocked();
				ProgressStorage.Instance.AddUnlockedAchievement();
				ProgressStorage.Instance.SaveStorage();

				achievementStorage.SetAchievementReached(true);
				CheckForAchievementTrophy(achievement);

				if (!this.activeAchievement)
				{
					CheckAchievementQueue();
				}
			}

			achievementStorage.SaveStorage();
		}

		public void CheckAchievementQueue()
		{
			if (this.achievementQueue.Count > 0)
			{
				this.activeAchievement = true;
				this.currentAchievement = this.achievementQueue[0].ToString();
				this.endOfDelay = TimeManager.Instance.GetTime(false) + 2.5f;

				this.achievementName.text = LanguageManager.Instance.GetText("Achievements:" + this.achievementQueue[0].ToString() + "Title");

				// If the achievement appears in several categories, the last match sets the icon;
				// with no match, the previous icon stays.
				foreach (KeyValuePair<Config.Achievements.categorys, List<Config.Achievements.uuids>> category in Config.Achievements.categoryAchievements)
				{
					if (category.Value.Contains(this.achievementQueue[0]))
					{
						this.achievementIcon.spriteName = "PopupAchievementIcon" + category.Key.ToString();
					}
				}

				this.notifiactionAnimator.SetTrigger("fadeIn");

				MasterAudio.FireCustomEvent("AchievementUnlocked");
			}
		}

		public void CheckForAchievementTrophy(Config.Achievements.uuids achievement)
		{
			if (Config.Achievements.trophyToAchievement.ContainsKey(achievement))
			{
				TrophyStorage trophyStorage = StorageManager.Instance.GetTrophyStorage(Config.Achievements.trophyToAchievement[achievement]);
				
				trophyStorage.SetActivated();
				trophyStorage.SaveStorage();

				// The trophy icon is optional; when set, it shows only for achievements that map
				// to a trophy.
				if (this.achievementTrophyIcon != null)
				{
					this.achievementTrophyIcon.SetActive(true);
				}
			}
			else if (this.achievementTrophyIcon != null)
			{
				this.achievementTrophyIcon.SetActive(false);
			}
		}
	#endregion Public Methods
}
