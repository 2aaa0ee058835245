using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Controls the cheats popup
/// </summary>
public class PopupCheats : CCMonoBehaviour, IPopupController 
{
    public UIPopupList popupListCharacters; //Used to cheat skill points
    public UIPopupList popupListResources; //Used to cheat resources
    public UIPopupList popupListChapterMission; //Used to cheat missions
	
	/// <summary>
	/// Initializes this popup.
	/// </summary>
	public void Initialize()
	{
		Singleton<AATKitManager>.Instance.DisableBanner(Config.App.AATKitPlacement.HighschoolMap); //We dont want to show banner in this popup

		// Unlike the story popups, this one shows the default background and stays closable.
		Singleton<PopupManager>.Instance.ShowDefaultBackground(); // always draw default black translucent background
		Singleton<PopupManager>.Instance.SetTitle(Singleton<LanguageManager>.Instance.GetText("UIPopupCheats:Title")); //Set title
		
        this.gameObject.SetActive(true); //Show popup
	}

	/// <summary>
	/// Resets this popup.
	/// </summary>
	public void Reset()
	{
        this.gameObject.SetActive(false);
	}


    /// <summary>
	/// Restore banner display if player exits popup.
	/// </summary>
    public void Close()
    {
        if (Helper.GetCurrentScene() == Config.Scene.uuids.HighschoolMap)
        {
			// return to HighschoolMap - show banner
			Singleton<AATKitManager>.Instance.EnableBanner(Config.App.AATKitPlacement.HighschoolMap,  AATKitBinding.BannerAlignment.TopCenter);
        }
    }


	/// <summary>
	/// Adds 100 Dollar.
	/// </summary>
	public void Add100Dollar()
	{
		ProgressStorage.Instance.AddDollar(100);
		Debug.Log("Cheat: Add 100 Dollar");
	}
	
	/// <summary>
	/// Adds 1000 Dollar.
	/// </summary>
	public void Add1000Dollar()
	{
		ProgressStorage.Instance.AddDollar(1000);
		Debug.Log("Cheat: Add 1000 Dollar");
	}
	
	/// <summary>
	/// Substracts 100 Dollar.
	/// </summary>
	public void Substract100Dollar()
	{    
        int dollarNow = ProgressStorage.Instance.GetDollar();
        int toSubstract = 100;

        // The balance is clamped at 0; for example, 60 minus 100 becomes 0 instead of -40.
        if ((dollarNow - toSubstract) < 0)
        {
            ProgressStorage.Instance.SetDollar(0);
        }
        else
        {
            ProgressStorage.Instance.SubstractDollar(100);
        }
		
		Debug.Log("Cheat: Substract 100 Dollar");
	}
	
	/// <summary>
	/// Substracts 1000 Dollar.
	/// </summary>
	public void Substract1000Dollar()
	{
        int dollarNow = ProgressStorage.Instance.GetDollar();
        int toSubstract = 1000;

        // The balance is clamped at 0, the same way as in Substract100Dollar.
        if ((dollarNow - toSubstract) < 0)
        {
            ProgressStorage.Instance.SetDollar(0);
        }
        else
        {
            ProgressStorage.Instance.SubstractDollar(1000);
        }

		Debug.Log("Cheat: Substract 1000 Dollar");
	}

	/// <summary>
	/// Sets the dollar to 0.
	/// </summary>
	public void Set0Dollar()
	{
        ProgressStorage.Instance.SetDollar(0);

		Debug.Log("Cheat: Set 0 Dollar");
	}



    /// <summary>
    /// Resets the cheaters club locations.
    /// </summary>
    public void ResetCheatersClubLocations()
    {
        // Inside the club the live LocationControllers hold the state, so they are reset directly;
        // outside it, only the stored data is reset.
        if (Application.loadedLevelName == Config.Scene.cheatersClub.ToString()) //Player is in club
        {
            GameObject[] locationGameObjects = GameObject.FindGameObjectsWithTag("Location"); //Get all location game objects from scene
            foreach (GameObject locationGameObject in locationGameObjects)
            {
                LocationController locationController = locationGameObject.GetComponent<LocationController>(); //Get the script base class of the game object
                // Every object tagged "Location" must have a LocationController, otherwise this
                // throws.
                locationController.Reset(); //Reset location controller
                locationController.SaveStorage(); //Save location storage
            }
        }
        else //Player is outside of the club
        {
            //Go through all locations
            foreach (Config.Location.uuids location in (Config.Location.uuids[])Enum.GetValues(typeof(Config.Location.uuids)))
            {
                LocationStorage locationStorage = Singleton<StorageManager>.Instance.GetLocationStorage(location); //Get the location storage
                locationStorage.Reset(); //Reset location
                locationStorage.SaveStorage(); //Save location storage
            }
        }


        //Close popup
        Singleton<PopupManager>.Instance.Close(true);
        Debug.Log("Cheat: Reset the cheaters club");
    }



    /// <summary>
    /// Resets all skills.
    /// </summary>
    public void ResetSkills()
    {
        //Reset all skills
        foreach (Config.Skills.uuids skill in (Config.Skills.uuids[])Enum.GetValues(typeof(Config.Skills.uuids)))
        {
            // Global and None are placeholder entries with no storage of their own.
            if (skill != Config.Skills.uuids.Global && skill != Config.Skills.uuids.None)
            {
                SkillStorage skillStorage = Singleton<StorageManager>.Instance.GetSkillStorage(skill); //Get the skill storage
                skillStorage.Reset(); //Reset skill

                //Set level based on character
                if (Config.Character.startSkill.ContainsValue(skill))
                {
                    skillStorage.SetLevel(1);
                }

                skillStorage.SaveStorage(); //Save skill storage
            }
        }

        //Close popup
        Singleton<PopupManager>.Instance.Close(true);
        Debug.Log("Cheat: Reset all skills");
    }



    /// <summary>
    /// Learns all skills.
    /// </summary>
    public void LearnAllSkills()
    {
        // ResetSkills also closes the popup, so by the time the loop runs the popup is already
        // closed.
        this.ResetSkills(); //Reset all skills

        //Learn all skills
        foreach (Config.Skills.uuids skill in (Config.Skills.uuids[])Enum.GetValues(typeof(Config.Skills.uuids)))
        {
            if (skill != Config.Skills.uuids.Global && skill != Config.Skills.uuids.None)
            {
                SkillStorage skillStorage = Singleton<StorageManager>.Instance.GetSkillStorage(skill); //Get the skill storage
                int maxLevel = skillStorage.GetMaxLevel();
                // A skill with max level 0 is still set to 1, so it counts as learned.
                skillStorage.SetLevel( maxLevel == 0 ? 1 : maxLevel); //Make the skill learned
                skillStorage.SaveStorage(); //Save skill storage
            }
        }


        //Close popup
        Singleton<PopupManager>.Instance.Close(true);
        Debug.Log("Cheat: Learn all skills");
    }



    /// <summary>
    /// Adds the skill point.
    /// </summary>
    public void Add1SkillPoint()
    {
        CharacterStorage characterStorage = Singleton<StorageManager>.Instance.GetCharacterStorage(Parse.StringToEnum<Config.Character.uuids>(this.popupListCharacters.value)); //Get the storage of the characters storage
        characterStorage.AddSkillPoints(1); //Add skill point to character
        characterStorage.SaveStorage(); //Save skill storage

        Debug.Log("Cheat: Add 1 skill point to " + characterStorage.uuid);
    }



	public void Add1Resource()
	{
		ResourceStorage resourceStorage = Singleton<StorageManager>.Instance.GetResourceStorage(Parse.StringToEnum<Config.Resource.uuids>(this.popupListResources.value)); // get storage of selected resource
		// Despite the method's name and log message, this adds 10.
		resourceStorage.AddAmount(10, false); // add 10 to amount of resource		
        resourceStorage.SaveStorage(); //Save resource storage

        Debug.Log("Cheat: Add 1 resource of " + this.popupListResources.value);
	}
	
	public void Add100Resource()
	{
		ResourceStorage resourceStorage = Singleton<StorageManager>.Instance.GetResourceStorage(Parse.StringToEnum<Config.Resource.uuids>(this.popupListResources.value)); // get storage of selected resource
		resourceStorage.AddAmount(100, false); // add 100 to amount of resource		
        resourceStorage.SaveStorage(); //Save resource storage

        Debug.Log("Cheat: Add 100 resource of " + this.popupListResources.value);
	}



    /// <summary>
    /// Substracts the skill point.
    /// </summary>
    public void Substract1SkillPoint()
    {
        // Only UnityException is caught, for example subtracting a point the character does not
        // have; other exceptions still escape.
        try
        {
            CharacterStorage characterStorage = Singleton<StorageManager>.Instance.GetCharacterStorage(Parse.StringToEnum<Config.Character.uuids>(this.popupListCharacters.value)); //Get the storage of the characters storage
            characterStorage.SubstractSkillPoints(1); //Substract skill point from character
            characterStorage.SaveStorage(); //Save skill storage

            Debug.Log("Cheat: Substract 1 skill point from " + characterStorage.uuid);
        }
        catch (UnityException) { } //Can happen
    }



    /// <summary>
    /// Resets PlayerPrefs.
    /// </summary>
    public void ResetPlayerPrefs()
    {
        Debug.Log("Cheat: Reset the whole game");

		// The app reset runs before the reload, so the restarted game starts from the reset data.
		AppManager.Instance.AppReset();

        Singleton<LoadingScreenManager>.Instance.Reload(); //Quit and restart the game
    }



    /// <summary>
    /// Resets all missions.
    /// </summary>
    public void ResetMissions()
    {
        Debug.Log("Cheat: Reset all missions");

        //Reset all missions
        XMLMissionLoader missionsLoader = new XMLMissionLoader(); //Create a new object
        foreach(KeyValuePair<string, MissionStorage> mission in missionsLoader.GetMissions().GetAllMissions()) //Go through every XML mission
        {
            mission.Value.Reset(); //Reset mission
            mission.Value.SaveStorage(); //Save mission storage
        }

        // Only the map is reloaded, so that it shows the reset missions; other scenes keep their
        // state until they load again.
        if (Helper.GetCurrentScene() == Config.Scene.highschoolMap) {
            Singleton<LoadingScreenManager>.Instance.Reload();
        }
    }



    /// <summary>
    /// Sets the grade of the selected mission to A+.
    /// </summary>
    public void AddGradeAPlus()
    {
        MissionStorage missionStorage = Singleton<StorageManager>.Instance.GetMissionStorage(popupListChapterMission.value);
        
        // For a finished mission, the old grade's count is swapped for the new one, so the chapter
        // totals do not count it twice.
        if (missionStorage.IsDone()) 
        {
            ProgressStorage.Instance.AddGradeMission(missionStorage.GetGrade(), -1); // substract earned grade
            ProgressStorage.Instance.AddGradeMission(Config.Mission.grades.APlus, 1); // add new grade to chapter summary
        }
        else 
        {
            // An unfinished mission is recorded as a new success, which updates the type counters.
            Singleton<ProgressManager>.Instance.AddSuccessMission(Config.Mission.grades.APlus, missionStorage.GetUuid().ToString()); // increase counter of mission type
        }

        // The grade is saved before CheckForProgress, so the achievement check reads the new
        // grade.
        missionStorage.SetGrade(Config.Mission.grades.APlus);
        missionStorage.SaveStorage();

		// check progress of achievements
		Singleton<ProgressManager>.Instance.CheckForProgress(missionStorage.GetUuid().ToString());
    }

    
    /// <summary>
    /// Sets the grade of the selected mission to A.
    /// </summary>
    public void AddGradeA()
    {
        MissionStorage missionStorage = Singleton<StorageManager>.Instance.GetMissionStorage(popupListChapterMission.value);
        
        // Same counting rules as AddGradeAPlus.
        if (missionStorage.IsDone()) 
        {
            ProgressStorage.Instance.AddGradeMission(missionStorage.GetGrade(), -1); // substract earned grade
            ProgressStorage.Instance.AddGradeMission(Config.Mission.grades.A, 1); // add new grade to chapter summary
        }
        else 
        {
            Singleton<ProgressManager>.Instance.AddSuccessMission(Config.Mission.grades.A, missionStorage.GetUuid().ToString()); // increase counter of mission type
        }

        missionStorage.SetGrade(Config.Mission.grades.A);
        missionStorage.SaveStorage();

		// check progress of achievements
		Singleton<ProgressManager>.Instance.CheckForProgress(missionStorage.GetUuid().ToString());
    }
    
    
    /// <summary>
    /// Sets the grade of the selected mission to B.
    /// </summary>
    public void AddGradeB()
    {
        MissionStorage missionStorage = Singleton<StorageManager>.Instance.GetMissionStorage(popupListChapterMission.value);
        
        // Same counting rules as AddGradeAPlus.
        if (missionStorage.IsDone()) 
        {
            ProgressStorage.Instance.AddGradeMission(missionStorage.GetGrade(), -1); // substract earned grade
            ProgressStorage.Instance.AddGradeMission(Config.Mission.grades.B, 1); // add new grade to chapter summary
        }
        else 
        {
            Singleton<ProgressManager>.Instance.AddSuccessMission(Config.Mission.grades.B, missionStorage.GetUuid().ToString()); // increase counter of mission type
        }

        missionStorage.SetGrade(Config.Mission.grades.B);
        missionStorage.SaveStorage();

		// check progress of achievements
		Singleton<ProgressManager>.Instance.CheckForProgress(missionStorage.GetUuid().ToString());
    }
    
    
    /// <summary>
    /// Sets the grade of the selected mission to C.
    /// </summary>
    public void AddGradeC()
    {
        MissionStorage missionStorage = Singleton<StorageManager>.Instance.GetMissionStorage(popupListChapterMission.value);
        
        // Same counting rules as AddGradeAPlus.
        if (missionStorage.IsDone()) 
        {
            ProgressStorage.Instance.AddGradeMission(missionStorage.GetGrade(), -1); // substract earned grade
            ProgressStorage.Instance.AddGradeMission(Config.Mission.grades.C, 1); // add new grade to chapter summary
        }
        else 
        {
            Singleton<ProgressManager>.Instance.AddSuccessMission(Config.Mission.grades.C, missionStorage.GetUuid().ToString()); // increase counter of mission type
        }

        missionStorage.SetGrade(Config.Mission.grades.C);
        missionStorage.SaveStorage();

		// check progress of achievements
		Singleton<ProgressManager>.Instance.CheckForProgress(missionStorage.GetUuid().ToString());
    }



    /// <summary>
    /// Jump to next chapter.
    /// </summary>
    public void JumpToChapter()
    {
        // The jump stops at chapter 5, so the fixed upper limit has to be changed when chapters
        // are added.
        if (ProgressStorage.Instance.GetChapter() < 5) 
        {
			Singleton<ProgressManager>.Instance.GoToNextChapter(ProgressStorage.Instance.GetChapter() + 1);
            // Mails and the progress queue are rebuilt after the chapter changes, because both
            // depend on the current chapter.
            AppManager.Instance.InitializeTubeMails(); // reset mail
            Singleton<ProgressManager>.Instance.InitializeProgressXML(); // recreate progress queue
        }
    }

	
	public void AcceptConfirm ()
	{
	}
}
