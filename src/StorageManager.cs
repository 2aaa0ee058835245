using UnityEngine;
using System.Collections.Generic;
using Config;

/// <summary>
/// Storage manager.
/// </summary>
public class StorageManager : Singleton<StorageManager>
{
	#region Members
	/// <summary>
	/// The character storage dictionary.
	/// </summary>
	private Dictionary<Character.uuids, CharacterStorage> characterStorageDictionary = new Dictionary<Character.uuids, CharacterStorage>();

	/// <summary>
	/// The skill storage dictionary.
	/// </summary>
	private Dictionary<Skills.uuids, SkillStorage> skillStorageDictionary = new Dictionary<Skills.uuids, SkillStorage>();

	/// <summary>
	/// The room storage dictionary.
	/// </summary>
	private Dictionary<Room.uuids, RoomStorage> roomStorageDictionary = new Dictionary<Room.uuids, RoomStorage>();

	/// <summary>
	/// The location storage dictionary.
	/// </summary>
	private Dictionary<Location.uuids, LocationStorage> locationStorageDictionary = new Dictionary<Location.uuids, LocationStorage>();

	/// <summary>
	/// The resource storage dictionary.
	/// </summary>
	private Dictionary<Resource.uuids, ResourceStorage> resourceStorageDictionary = new Dictionary<Resource.uuids, ResourceStorage>();

	/// <summary>
	/// The gadget storage dictionary.
	/// </summary>
	private Dictionary<Gadget.uuids, GadgetStorage> gadgetStorageDictionary = new Dictionary<Gadget.uuids, GadgetStorage>();

	/// <summary>
	/// The mission storage dictionary.
	/// </summary>
	private Dictionary<string, MissionStorage> missionStorageDictionary = new Dictionary<string, MissionStorage>();

	/// <summary>
	/// The tube mail storage dictionary.
	/// </summary>
	private Dictionary<string, TubeMailStorage> tubeMailStorageDictionary = new Dictionary<string, TubeMailStorage>();
	
	/// <summary>
	/// The achievement storage dictionary.
	/// </summary>
	private Dictionary<Achievements.uuids, AchievementStorage> achievementStorageDictionary = new Dictionary<Achievements.uuids, AchievementStorage>();
	
	/// <summary>
	/// The trophy storage dictionary.
	/// </summary>
	private Dictionary<Achievements.trophyUUIDs, TrophyStorage> trophyStorageDictionary = new Dictionary<Achievements.trophyUUIDs, TrophyStorage>();
	#endregion

	#region Constructor
	/// <summary>
	/// Initializes a new instance of the <see cref="StorageManager"/> class.
	/// </summary>
	protected StorageManager()
	{
	}
	#endregion

	#region Getter
	/// <summary>
	/// Gets the character storage.
	/// </summary>
	/// <returns>The character storage.</returns>
	/// <param name="character">Character Enum.</param>
	public CharacterStorage GetCharacterStorage(Character.uuids character)
	{		
		if(!characterStorageDictionary.ContainsKey(character))
		{
			// Storages are components on this object, created on first request and reused
			// afterward.
			CharacterStorage characterStorage = gameObject.AddComponent<CharacterStorage>();
		
			characterStorage.InitializeCharacter(character);
			
			characterStorageDictionary.Add(character, characterStorage);
		}
		
		return characterStorageDictionary[character];
	}
	/// <summary>
	/// Gets the skill storage.
	/// </summary>
	/// <returns>The skill storage.</returns>
	/// <param name="skill">Skill.</param>
	public SkillStorage GetSkillStorage(Skills.uuids skill)
	{
		if(!skillStorageDictionary.ContainsKey(skill))
		{
			// The component type name is built from the enum name, so each skill needs a class
			// named Skill plus that name plus Storage; otherwise the cast gives null and null is
			// cached.
			SkillStorage skillStorage = gameObject.AddComponent("Skill"+skill+"Storage") as SkillStorage;
			
			skillStorageDictionary.Add(skill, skillStorage);
		}
		
		return skillStorageDictionary[skill];
	}
	
	/// <summary>
	/// Gets the room storage.
	/// </summary>
	/// <returns>The room storage.</returns>
	/// <param name="room">Room type.</param>
	public RoomStorage GetRoomStorage(Room.uuids room)
	{
		if(!roomStorageDictionary.ContainsKey(room))
		{
			RoomStorage roomStorage = gameObject.AddComponent<RoomStorage>();
		
			roomStorage.Initialize(room);
			
			roomStorageDictionary.Add(room, roomStorage);
		}
		
		return roomStorageDictionary[room];		
	}
	
	/// <summary>
	/// Gets the location storage.
	/// </summary>
	/// <returns>The location storage.</returns>
	/// <param name="location">Location.</param>
	public LocationStorage GetLocationStorage(Location.uuids location)
	{
		if(!locationStorageDictionary.ContainsKey(location))
		{
			// Added by type name; the cast yields null if the name does not resolve to
			// LocationStorage, and InitializeLocation then throws.
			LocationStorage locationStorage = gameObject.AddComponent("LocationStorage") as LocationStorage;
			
			locationStorage.InitializeLocation(location);
			
			locationStorageDictionary.Add(location, locationStorage);
		}
		
		return locationStorageDictionary[location];
	}
	
	/// <summary>
	/// Gets the resource storage.
	/// </summary>
	/// <returns>The resource storage.</returns>
	/// <param name="resource">Resource.</param>
	public ResourceStorage GetResourceStorage(Resource.uuids resource)
	{
		if(!resourceStorageDictionary.ContainsKey(resource))
		{
			ResourceStorage resourceStorage = gameObject.AddComponent("ResourceStorage") as ResourceStorage;
			
			resourceStorage.InitializeResource(resource);
			
			resourceStorageDictionary.Add(resource, resourceStorage);
		}
		
		return resourceStorageDictionary[resource];
	}
	
	/// <summary>
	/// Gets the gadget storage.
	/// </summary>
	/// <returns>The gadget storage.</returns>
	/// <param name="gadget">Gadget.</param>
	public GadgetStorage GetGadgetStorage(Gadget.uuids gadget)
	{
		if(!gadgetStorageDictionary.ContainsKey(gadget))
		{
			GadgetStorage gadgetStorage = gameObject.AddComponent("GadgetStorage") as GadgetStorage;
			
			gadgetStorage.InitializeGadget(gadget);
			
			gadgetStorageDictionary.Add(gadget, gadgetStorage);
		}
		
		return gadgetStorageDictionary[gadget];
	}
	
	/// <summary>
	/// Gets the mission storage.
	/// </summary>
	/// <returns>The mission storage.</returns>
	/// <param name="mission">Mission.</param>
	public MissionStorage GetMissionStorage(string mission)
	{
		// Missions are parsed from XML once; later calls return the same instance, so its grade
		// and state persist.
		if(!missionStorageDictionary.ContainsKey(mission))
		{
			XMLMissionLoader missionLoader = new XMLMissionLoader();

			missionStorageDictionary.Add(mission, missionLoader.GetMission(mission));

		}
		return missionStorageDictionary[mission];
	}
	
	/// <summary>
	/// Gets the tube mail storage.
	/// </summary>
	/// <returns>The tube mail storage.</returns>
	/// <param name="tubeMail">Tube mail.</param>
	public TubeMailStorage GetTubeMailStorage(string tubeMail)
	{
		if(!tubeMailStorageDictionary.ContainsKey(tubeMail))
		{
			XMLTubeMailLoader tubeMailLoader = new XMLTubeMailLoader();

			// Same caching as missions; a null result from the loader is stored and returned
			// again.
			tubeMailStorageDictionary.Add(tubeMail, tubeMailLoader.GetTubeMail(tubeMail));
		}
		return tubeMailStorageDictionary[tubeMail];
	}
	
	/// <summary>
	/// Gets the achievement storage.
	/// </summary>
	/// <returns>The achievement storage.</returns>
	/// <param name="achievement">Achievement.</param>
	public AchievementStorage GetAchievementStorage(Achievements.uuids achievement)
	{
		if(!achievementStorageDictionary.ContainsKey(achievement))
		{
			AchievementStorage achievementStorage = gameObject.AddComponent("AchievementStorage") as AchievementStorage;
			
			achievementStorage.Initialize(achievement);
			
			achievementStorageDictionary.Add(achievement, achievementStorage);
		}
		
		return achievementStorageDictionary[achievement];
	}
	
	/// <summary>
	/// Gets the trophy storage.
	/// </summary>
	/// <returns>The trophy storage.</returns>
	/// <param name="trophy">Trophy.</param>
	public TrophyStorage GetTrophyStorage(Achievements.trophyUUIDs trophy)
	{
		if(!trophyStorageDictionary.ContainsKey(trophy))
		{
			TrophyStorage trophyStorage = gameObject.AddComponent("TrophyStorage") as TrophyStorage;
			
			trophyStorage.Initialize(trophy);
			
			trophyStorageDictionary.Add(trophy, trophyStorage);
		}
		
		return trophyStorageDictionary[trophy];
	}
	
	/// <summary>
	/// Gets the trophy storage dictionary.
	/// </summary>
	/// <returns>The trophy storage dictionary.</returns>
	public Dictionary<Achievements.trophyUUIDs, TrophyStorage> GetTrophyStorageDictionary(){
		// Returns the live dictionary, so it only holds trophies already requested and callers can
		// change it.
		return trophyStorageDictionary;
	}
	
	/// <summary>
	/// Gets the gadget storage dictionary.
	/// </summary>
	/// <returns>The gadget storage dictionary.</returns>
	public Dictionary<Gadget.uuids, GadgetStorage> GetGadgetStorageDictionary()
	{
		// Live dictionary holding only gadgets that have been requested so far.
		return gadgetStorageDictionary;
	}
	#endregion
}
