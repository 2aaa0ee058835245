/**
 * AchievementStorage stores achievement data such as counter.
 */
public class AchievementStorage : StorageGameObject
{
	public Config.Achievements.uuids uuid;
	protected bool store_achievementReached;
	protected int store_counter;
	protected bool store_booleanValue;

	/// <summary>
	/// The key is assigned before the inherited Initialize runs, which receives the achievement's
	/// enum name.
	/// </summary>
	public void Initialize (Config.Achievements.uuids achievement)
	{
		storageKey = "Achievement";
		uuid = achievement;
		Initialize (uuid.ToString ());
	}

	/// <summary>
	/// Adds to the stored counter instead of replacing it: a counter of 3 followed by
	/// SetAchievementCounter (2) reads 5.
	/// </summary>
	public void SetAchievementCounter (int value)
	{
		store_counter = store_counter + value;
	}


	public void SetAchievementReached (bool reached)
	{
		store_achievementReached = reached;
	}

	public void SetBooleanValue (bool value)
	{
		store_booleanValue = value;
	}

	public bool GetBooleanValue ()
	{
		return store_booleanValue;
	}


	public int GetAchievementCounter ()
	{
		return store_counter;
	}

	public bool IsAchievementReached ()
	{
		return store_achievementReached;
	}
}
