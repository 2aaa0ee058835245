/*
 * Fills the diary's index page with the player's progress, read from storage singletons and turned
 * into localized text, and lets the player buy the next club level. Initialize shows the page and
 * writes every label and the upgrade button color. UpgradeClub opens a confirm popup that is given
 * the name AcceptConfirm. AcceptConfirm upgrades and saves the club, then runs Initialize again so
 * the page shows the new level. CalcAbilityAmount feeds PrepareAbilityText, which builds each
 * character's line.
 */
using UnityEngine;

/**
 * Class representing the popup that is being used to show the janitors diary index page
 */
public class PopupJanitorsDiaryIndexPage : CCMonoBehaviour
{
	public UILabel achievements;
	public UILabel researchConsole;
	public UILabel nerd;
	public UILabel jock;
	public UILabel cheerleader;
	public UILabel joseph;
	public UILabel workbench;
	public UILabel money;
	public UILabel clublevel;
	public UILabel upGradeCosts;
	public UILabel aPlusMissions;
	public UILabel aMissions;
	public UILabel bMissions;
	public UILabel cMissions;
	public UILabel summaryLabel;
	public UILabel summaryMissions;
	public UILabel lastMissionName;
	public UILabel lastMissionGrade;
	public UISprite upgradeButton;
	public UILabel upgradeButtonLabel;
	/// <summary>
	/// AcceptConfirm calls InitializeGadgets on this, so it must be assigned before an upgrade can
	/// be confirmed.
	/// </summary>
	public PopupJanitorsDiaryGadgets gadgetScript;

	/**
	 * Initialize the janitors diary
	 */
	public void Initialize()
	{
		cachedGameObject.SetActive(true);

		LocationStorage locationStorage = Singleton<StorageManager>.Instance.GetLocationStorage(Config.Location.uuids.CheatersClub);
		clublevel.text = Singleton<LanguageManager>.Instance.GetTextReplace("UIPopupJanitorsDiary:ClubLevel", "{level}", locationStorage.GetLevel().ToString());
		upGradeCosts.text = Singleton<LanguageManager>.Instance.GetTextReplace("UIPopupJanitorsDiary:UpgradeCosts", "{costs}", locationStorage.GetUpgradeCosts().ToString());
		achievements.text = Singleton<LanguageManager>.Instance.GetTextReplace("UIPopupJanitorsDiary:Achievements", "{achievements}", ProgressStorage.Instance.GetUnlockedAchievementsCount().ToString());

		LocationStorage locationStorageResearchConsole = Singleton<StorageManager>.Instance.GetLocationStorage(Config.Location.uuids.ResearchLaboratory);
		researchConsole.text = Singleton<LanguageManager>.Instance.GetTextReplace("UIPopupJanitorsDiary:ResearchConsoleLevel", "{level}", locationStorageResearchConsole.GetLevel().ToString());

		LocationStorage locationStorageWorkBench = Singleton<StorageManager>.Instance.GetLocationStorage(Config.Location.uuids.GadgetWorkBench);
		workbench.text = Singleton<LanguageManager>.Instance.GetTextReplace("UIPopupJanitorsDiary:WorkBenchLevel", "{level}", locationStorageWorkBench.GetLevel().ToString());

		money.text = Singleton<LanguageManager>.Instance.GetTextReplace("UIPopupJanitorsDiary:MoneyAmount", "{money}", ProgressStorage.Instance.GetDollar().ToString());

		CharacterStorage nerdStorage = Singleton<StorageManager>.Instance.GetCharacterStorage(Config.Character.uuids.Nerd);
		nerd.text = this.PrepareAbilityText(nerdStorage);

		CharacterStorage jockStorage = Singleton<StorageManager>.Instance.GetCharacterStorage(Config.Character.uuids.Jock);
		jock.text = this.PrepareAbilityText(jockStorage);

		CharacterStorage cheerleaderStorage = Singleton<StorageManager>.Instance.GetCharacterStorage(Config.Character.uuids.Cheerleader);
		cheerleader.text = this.PrepareAbilityText(cheerleaderStorage);

		CharacterStorage josephStorage = Singleton<StorageManager>.Instance.GetCharacterStorage(Config.Character.uuids.Janitor);
		joseph.text = this.PrepareAbilityText(josephStorage);

		aPlusMissions.text = ProgressStorage.Instance.GetAPlusMissions().ToString();
		aMissions.text = ProgressStorage.Instance.GetAMissions().ToString();
		bMissions.text = ProgressStorage.Instance.GetBMissions().ToString();
		cMissions.text = ProgressStorage.Instance.GetCMissions().ToString();
		summaryLabel.text = Singleton<LanguageManager>.Instance.GetText("UIPopupJanitorsDiary:MissionsGradeSummary");
		summaryMissions.text = ProgressStorage.Instance.GetSuccessfullMissions().ToString();
		lastMissionName.text = Singleton<LanguageManager>.Instance.GetText("Missions:" + ProgressStorage.Instance.GetLastPlayedMissionName() + "Name");
		// The stored grade number is mapped to a grade value and printed by its enum name. Only
		// for the A-plus grade is that name replaced by the literal text A+.
		string missionGrade = Config.Mission.intToGrade[ProgressStorage.Instance.GetLastPlayedMissionGrade()].ToString();
		if (Config.Mission.intToGrade[ProgressStorage.Instance.GetLastPlayedMissionGrade()] == Config.Mission.grades.APlus)
		{
			missionGrade = "A+";
		}
		lastMissionGrade.text = Singleton<LanguageManager>.Instance.GetText("UIPopupJanitorsDiary:Grade") + " " + missionGrade;

		// The button is white only when the dollars cover the upgrade cost and the club is below
		// level 4. For example, a cost of 500 with 400 dollars, or level 4 with any amount of
		// money, gives gray. At level 4 or above the label also switches to the maximum-level text
		// and the cost label is hidden. UpgradeClub checks the same condition.
		if (locationStorage.GetUpgradeCosts() <= ProgressStorage.Instance.GetDollar() && locationStorage.GetLevel() < 4)
		{
			upgradeButton.color = Color.white;
		}
		else
		{
			upgradeButton.color = Color.gray;

			if (locationStorage.GetLevel() >= 4)
			{
				upgradeButtonLabel.text = Singleton<LanguageManager>.Instance.GetText("UIPopupJanitorsDiary:MaxClubLevel");
				upGradeCosts.gameObject.SetActive(false);
			}
		}
	}

	/**
	 * Calculate the amount of active abilities
	 *
	 * @param Config.Character.uuids
	 *
	 * @return int
	 */
	private int CalcAbilityAmount(Config.Character.uuids character)
	{
		// Looks up each skill uuid listed for the character in the config and counts those whose
		// level is above 0. Skill levels 0, 2 and 1 give 2, and an empty list gives 0.
		int totalAmount = 0;

		for (int i = 0; i < Config.Skills.character[character].Count; i++)
		{
			SkillStorage skillStorage = Singleton<StorageManager>.Instance.GetSkillStorage(Config.Skills.character[character][i]);

			if (skillStorage.GetLevel() > 0)
			{
				totalAmount++;
			}
		}

		return totalAmount;
	}

	/**
	 * Create a text for a character containing the level and name
	 *
	 * @param CharacterStorage
	 *
	 * @return string
	 */
	private string PrepareAbilityText(CharacterStorage characterStorage)
	{
		// The name key is built from the character uuid and put into the shared info template. Its
		// {level}, {abilitys} and {abilityWord} placeholders are then filled in turn, and a
		// placeholder absent from the template is left unchanged.
		string characterName = Singleton<LanguageManager>.Instance.GetText("UIPopupJanitorsDiary:" + characterStorage.GetUuid().ToString() + "Name");
		string characterInfo = Singleton<LanguageManager>.Instance.GetTextReplace("UIPopupJanitorsDiary:CheaterInfo", "{name}", characterName);
		characterInfo = characterInfo.Replace("{level}", characterStorage.GetLevel().ToString());

		int abilityAmount = CalcAbilityAmount(characterStorage.GetUuid());
		characterInfo = characterInfo.Replace("{abilitys}", abilityAmount.ToString());

		// The singular word is the default, so it is kept for counts of 0 and 1; only 2 or more
		// switches to the plural word.
		string abilityWord = Singleton<LanguageManager>.Instance.GetText("UIPopupJanitorsDiary:abilityWordSingle");

		if (abilityAmount > 1)
		{
			abilityWord = Singleton<LanguageManager>.Instance.GetText("UIPopupJanitorsDiary:abilityWordMulti");
		}

		characterInfo = characterInfo.Replace("{abilityWord}", abilityWord);

		return characterInfo;
	}

	/**
	 * Hide the janitors diary page
	 */
	public void HidePage()
	{
		cachedGameObject.SetActive(false);
	}

	/**
	 * Upgrade the club if nescessary
	 */
	public void UpgradeClub()
	{
		LocationStorage locationStorage = Singleton<StorageManager>.Instance.GetLocationStorage(Config.Location.uuids.CheatersClub);

		if (locationStorage.GetUpgradeCosts() <= ProgressStorage.Instance.GetDollar() && locationStorage.GetLevel() < 4)
		{
			// The confirm popup gets this object and the method name AcceptConfirm as a string, so
			// that method name has to stay as it is.
			Singleton<PopupManager>.Instance.LoadConfirm(base.gameObject, "AcceptConfirm", "DiaryClubUpgrade");
		}
	}

	/**
	 * Accept the club upgrade because this class uses the confirm popup
	 */
	public void AcceptConfirm()
	{
		// The upgrade comes before the save so storage holds the new level. Initialize, gadgets
		// and trophies are then rebuilt only after storage is updated.
		LocationStorage locationStorage = Singleton<StorageManager>.Instance.GetLocationStorage(Config.Location.uuids.CheatersClub);
		locationStorage.Upgrade();
		locationStorage.SaveStorage();

		Initialize();
		gadgetScript.InitializeGadgets();
		Singleton<TrophyManager>.Instance.InitializeTrophys();
	}
}
