/*
 * Opens the skill popup for a character on tap and counts taps in its saved storage.
 */
using UnityEngine;

public class CharacterClickScript : CCMonoBehaviour
{
	public Config.Character.uuids uuid = Config.Character.uuids.Cheerleader;
	
	void OnClick()
	{
		PopupManager.Instance.OpenSkillSet(uuid);
		CharacterStorage characterStorage = StorageManager.Instance.GetCharacterStorage(uuid);
		characterStorage.AddClickCount(1);
		characterStorage.SaveStorage();
		// Equality fires the achievement only on the hundredth tap, after the count is saved.
		if (characterStorage.GetClickCounter() == 100)
		{
			AchievementManager.Instance.SetBooleanAchievementValue(Config.Achievements.uuids.CheatersClubTappedACharacter100Times, true);
		}
	}
}
