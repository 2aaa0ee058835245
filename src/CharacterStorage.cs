/*
 * Holds a character's saved experience, skill points, level-up flag, click count and skill names,
 * and caches its level, which is recomputed from experience against the per-character threshold
 * table in InitializeCharacter and AddExperience. The uuid has to be set before
 * InitializeCharacter runs, since the storage name and every table lookup use it. AddExperience
 * ties the rest together: it awards skill points for thresholds crossed, adds the experience,
 * reports and saves chapter progress, and on a level rise flags the level-up, highlights the club
 * room, unlocks a Janitor skill and sets achievements.
 */
using UnityEngine;
using System.Collections.Generic;

/**
 * CharacterStorage stores/saves character progress.
 */
public class CharacterStorage : StorageGameObject
{	
	public Config.Character.uuids uuid;
	protected int store_experience;
	protected int store_skillPoints;
	protected bool store_levelUp;
	protected int store_clickCounter;
	protected List<string> store_skillSet = new List<string> ();
	
	// Here level is kept for performance.
	protected int level;
	
	public void InitializeCharacter ()
	{
		storageKey = "Character";
		Initialize (uuid.ToString ());
				
		level = GetCalculatedLevel ();
	}
	
	public void InitializeCharacter (Config.Character.uuids uuid)
	{
		this.uuid = uuid;
		InitializeCharacter ();
	}

	/// <summary>
	/// Counts thresholds from the start of the table until the first one above current experience;
	/// with thresholds 100, 250, 500 and 260 experience the result is 2. Lovebottom always gets
	/// level 0.
	/// </summary>
	public int GetCalculatedLevel ()
	{
		int level = 0;
		
		if (uuid != Config.Character.uuids.Lovebottom) {
			foreach (int requiredExperience in Config.Character.experienceLevelTable[uuid]) {
				if (requiredExperience > GetExperience ()) {
					break;
				}
				level++;
			}
		}
		return level;
	}

	/// <summary>
	/// Sums the points of every threshold above current experience and up to current plus gained,
	/// so it must run before the experience is added. With 90 experience, a gain of 20 and
	/// thresholds 100 and 200, only 100 falls in (90, 110].
	/// </summary>
	public int GetGainedSkillPoints (int gainedExperience)
	{
		int skillPoints = 0;

		if (uuid != Config.Character.uuids.Lovebottom) {
			foreach (KeyValuePair<int, int> experienceSkillPointKeyValue in Config.Character.experienceSkillPointTable[uuid]) {	
				if (experienceSkillPointKeyValue.Key > GetExperience () && experienceSkillPointKeyValue.Key <= GetExperience () + gainedExperience) {
					skillPoints += experienceSkillPointKeyValue.Value;
				}
			}
		}
		return skillPoints;
	}
	
	/**
	 * Gives the skillset of the character.
	 * The first skill in the list has the slot ID 1, and second the slot ID 2.
	 * (Not 0 and 1).
	 */
	public List<Config.Skills.uuids> GetSkillSet ()
	{
		List<Config.Skills.uuids> skillSet = new List<Config.Skills.uuids> ();	
		// Null or empty entries are skipped, so the returned list can be shorter than the stored
		// one.
		foreach (string skillString in store_skillSet) {	
			if (skillString != null && skillString != string.Empty) {
				Config.Skills.uuids skillUuid = Parse.StringToEnum<Config.Skills.uuids> (skillString);
				skillSet.Add (skillUuid);
			}
		}
		
		return skillSet;
	}

	public int GetLevel ()
	{
		return level;
	}

	public int GetExperience ()
	{
		return store_experience;
	}
	
	public int GetExperienceNextLevel ()
	{			
		// The level counts thresholds already reached, so indexing with it gives the first one not
		// yet reached: at level 2 this is the third entry.
		return Config.Character.experienceLevelTable [uuid] [GetLevel ()];
	}
	
	public int GetSkillSlots ()
	{
		return 2;
	}
	
	public float GetMoveSpeed ()
	{
		return Config.Character.moveSpeed [uuid];
	}
	
	/**
	 * Returns the number of skill points.
	 */
	public int GetSkillPoints ()
	{
		return store_skillPoints;
	}
	
	/**
	 * Returns the max level a character can reach.
	 */
	public int GetMaxLevel ()
	{
		return Config.Character.experienceLevelTable [uuid].Count;
	}
	
	public bool GetLevelUp ()
	{
		return store_levelUp;
	}
	
	public void SetLevelUp (bool levelUp)
	{
		store_levelUp = levelUp;
	}
	
	public bool AddExperience (int experience)
	{
		int levelBefore = GetLevel ();
		
		// Skill points are computed before store_experience grows, because GetGainedSkillPoints
		// measures the crossed range from the old experience.
		AddSkillPoints (GetGainedSkillPoints (experience));
		store_experience += experience;
		level = GetCalculatedLevel ();
		ProgressStorage.Instance.AddChapterXPGained (experience);
		ProgressStorage.Instance.SaveStorage ();
		
		// Returns true only when the cached level rose; the checks below compare only the new
		// level.
		if (level > levelBefore) {	
			RoomStorage roomStorage = Singleton<StorageManager>.Instance.GetRoomStorage (Config.Room.uuids.CheatersClub);
			roomStorage.SetHighlight (true);
			roomStorage.SaveStorage ();
						
			SetLevelUp (true);
			if (GetUuid () == Config.Character.uuids.Janitor) {
				// The Janitor's unlocked skill is picked from janitorSkills by the new level and
				// set to level 1.
				SkillStorage skillStorage = Singleton<StorageManager>.Instance.GetSkillStorage (Config.Character.janitorSkills [level]);
				skillStorage.SetLevel (1);
				skillStorage.SaveStorage ();
			}
			
			if (level == 2) {
				AchievementManager.Instance.SetBooleanAchievementValue (Config.Achievements.uuids.GameProgressOneCharacterReachedLevel2, true);
			}
			if (level == 3) {
				if (uuid == Config.Character.uuids.Nerd) {
					AchievementManager.Instance.SetBooleanAchievementValue (Config.Achievements.uuids.GameProgressGetCharacterNerdToLevel5, true);	
				} else if (uuid == Config.Character.uuids.Jock) {
					AchievementManager.Instance.SetBooleanAchievementValue (Config.Achievements.uuids.GameProgressGetCharacterJockToLevel5, true);
				} else if (uuid == Config.Character.uuids.Cheerleader) {
					AchievementManager.Instance.SetBooleanAchievementValue (Config.Achievements.uuids.GameProgressGetCharacterCheerleaderToLevel5, true);
				}
			}
			
			if (level == 3 && uuid == Config.Character.uuids.Janitor) {
				AchievementManager.Instance.SetBooleanAchievementValue (Config.Achievements.uuids.GameProgressGetJosephToLevel3, true);
			}
			return true;
		}				
		return false;
	}
	
	public void AddSkillPoints (int skillPoints)
	{		
		store_skillPoints += skillPoints;
	}
	
	public void SubstractSkillPoints (int skillPoints)
	{	
		// Throws instead of letting the count drop below what is held, e.g. 2 held and 3
		// requested.
		if (GetSkillPoints () < skillPoints) {
			throw new UnityException ("You can't substract more skill points than you have!");
		}
		
		store_skillPoints -= skillPoints;		
	}
	
	public void SetSkillSet (List<Config.Skills.uuids> skillSet)
	{	
		// Replaces the whole stored set, saving each skill as its enum name, which GetSkillSet
		// parses back.
		store_skillSet.Clear ();
		foreach (Config.Skills.uuids skillUuid in skillSet) {
			store_skillSet.Add (skillUuid.ToString ());
		}
	}
	
	public void AddClickCount (int adding)
	{
		store_clickCounter += adding;
	}
	
	public int GetClickCounter ()
	{
		return store_clickCounter;
	}
	
	/**
	 * Returns if a character has reached its max level.
	 */
	public bool IsMaxLevel ()
	{
		// True once every threshold in the table has been reached.
		return GetLevel () == GetMaxLevel ();
	}
	
	public Config.Character.uuids GetUuid ()
	{
		return uuid;
	}
}
