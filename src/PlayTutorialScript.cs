/*
 * Starts a tutorial mission chosen by tutorialMissionName. Each character first gets its start
 * skill at level 1, placed in the first slot with an empty second slot. The tutorial mission
 * number is then set, part and step are reset to 1, and a scene is loaded.
 */
using System.Collections.Generic;

using UnityEngine;

public class PlayTutorialScript : CCMonoBehaviour
{
	public string tutorialMissionName = Config.Tutorial.firstTutorialMissionName;

	public void StartTutorial()
	{
		// True for tutorial missions 1 to 3. These go straight into the Classroom scene with their
		// mission storage set on the GameManager. Missions 4 and 5, or any unmatched name, load
		// the highschool map instead.
		bool flag = false;
		foreach (KeyValuePair<Config.Character.uuids, Config.Skills.uuids> item in Config.Character.startSkill)
		{
			SkillStorage skillStorage = Singleton<StorageManager>.Instance.GetSkillStorage(item.Value);
			skillStorage.SetLevel(1);
			skillStorage.SaveStorage();
			List<Config.Skills.uuids> list = new List<Config.Skills.uuids>();
			list.Add(item.Value);
			list.Add(Config.Skills.uuids.None);
			CharacterStorage characterStorage = Singleton<StorageManager>.Instance.GetCharacterStorage(item.Key);
			characterStorage.SetSkillSet(list);
			characterStorage.SaveStorage();
		}
		// An unmatched name leaves the stored mission number unchanged but still resets part and
		// step to 1.
		if (this.tutorialMissionName == Config.Tutorial.firstTutorialMissionName)
		{
			TutorialStorage.Instance.SetMissionNumber(1);
			flag = true;
		}
		if (this.tutorialMissionName == "cc_tut02")
		{
			TutorialStorage.Instance.SetMissionNumber(2);
			flag = true;
		}
		if (this.tutorialMissionName == "cc_tut03")
		{
			TutorialStorage.Instance.SetMissionNumber(3);
			flag = true;
		}
		if (this.tutorialMissionName == "cc_tut04")
		{
			TutorialStorage.Instance.SetMissionNumber(4);
		}
		if (this.tutorialMissionName == "cc_tut05")
		{
			TutorialStorage.Instance.SetMissionNumber(5);
		}
		TutorialStorage.Instance.SetPartNumber(1);
		TutorialStorage.Instance.SetStepNumber(1);
		TutorialStorage.Instance.SaveStorage();
		if (flag)
		{
			MissionStorage missionStorage = Singleton<StorageManager>.Instance.GetMissionStorage(this.tutorialMissionName);
			Singleton<GameManager>.Instance.SetMissionStorage(missionStorage);
			Singleton<LoadingScreenManager>.Instance.Load(Config.Scene.uuids.Classroom, string.Empty);
		}
		else
		{
			Singleton<LoadingScreenManager>.Instance.Load(Config.Scene.uuids.HighschoolMap, string.Empty);
		}
	}
}
