using UnityEngine;

/**
 * Class representing a mission item in the chapter tabs of the janitors diary menu
 */
public class PopupJanitorsDiaryMissionListItem : CCMonoBehaviour
{
	public UILabel gradeLabel;
	public UILabel nameLabel;
	public UISprite background;
	public Color activeColor;
	public UISprite icon;

	private PopupJanitorsDiaryChapterPage chapterPageScript;
	private MissionStorage missionStorage;
	private bool isDisabled;
	private PopupJanitorsDiaryChapterPage.missionListItemType itemType;
	private int chapter;
	private string uuid = string.Empty;

	/**
	 * Set the uuid of the mission
	 *
	 * @param string
	 */
	public void SetUuid(string uuid)
	{
		this.uuid = uuid;
		this.missionStorage = Singleton<StorageManager>.Instance.GetMissionStorage(this.uuid);
		// The name label is keyed as Missions:<uuid>Name. SetItemType can overwrite it afterwards
		// for cutscene items.
		nameLabel.text = Singleton<LanguageManager>.Instance.GetText("Missions:" + uuid.ToString() + "Name");
	}

	/**
	 * Set the chapter page that this object was created from
	 * We need to store that in here to call dynamic functions
	 * and data that are in the page
	 *
	 * @param PopupJanitorsDiaryChapterPage
	 */
	public void SetChapterPageScript(PopupJanitorsDiaryChapterPage chapterPageScript)
	{
		this.chapterPageScript = chapterPageScript;
	}

	/**
	 * Set the type of the item in the list
	 *
	 * @param PopupJanitorsDiaryChapterPage.missionListItemType
	 */
	public void SetItemType(PopupJanitorsDiaryChapterPage.missionListItemType type)
	{
		this.itemType = type;

		// Cutscene items swap in their own icon and a generic name instead of the mission name.
		if (type == PopupJanitorsDiaryChapterPage.missionListItemType.Cutscenes)
		{
			this.icon.spriteName = "PopupDiaryCutsceneIcon";
			this.nameLabel.text = Singleton<LanguageManager>.Instance.GetText("UIPopupJanitorsDiary:CutsceneMissionItemName");
		}
	}

	/**
	 * Get the item type
	 *
	 * @return PopupJanitorsDiaryChapterPage.missionListItemType
	 */
	public PopupJanitorsDiaryChapterPage.missionListItemType GetItemType()
	{
		return this.itemType;
	}

	/**
	 * Set the grade of a played mission or disable mission
	 *
	 * @param Config.Mission.grades
	 */
	public void SetGrade(Config.Mission.grades grade)
	{
		// A grade of None means the mission has not been played, so the item is greyed out and its
		// clicks are ignored.
		if (grade != Config.Mission.grades.None)
		{
			this.gradeLabel.text = Singleton<LanguageManager>.Instance.GetText("Misc:Grade" + grade);
		}
		else
		{
			DisableMissionItem();
		}
	}

	/**
	 * Get the uuid of the mission
	 *
	 * @return string
	 */
	public string GetUuid()
	{
		return this.uuid;
	}

	/**
	 * Disable the item
	 */
	private void DisableMissionItem()
	{
		this.nameLabel.color = Color.grey;
		this.isDisabled = true;
	}

	/**
	 * Enable the item
	 */
	private void EnableMissionItem()
	{
		this.nameLabel.color = Color.black;
		this.isDisabled = false;
	}

	/**
	 * Set the active state of the menu list item
	 *
	 * @param bool
	 */
	public void SetState(bool state)
	{
		if (state)
		{
			this.background.color = this.activeColor;
		}
		else
		{
			this.background.color = Color.white;
		}
	}

	/**
	 * Set chapter for the cutscenes
	 *
	 * @param int
	 */
	public void SetChapter(int chapter)
	{
		this.chapter = chapter;
	}

	/**
	 * Hande the click event on the list item
	 */
	public void OnClick()
	{
		// Mission and cutscene checks are independent, so an item matching both loads both pages.
		if (this.missionStorage != null && !this.isDisabled)
		{
			this.chapterPageScript.LoadRightPageData(this, this.missionStorage);
			this.SetState(true);
		}

		if (this.itemType == PopupJanitorsDiaryChapterPage.missionListItemType.Cutscenes)
		{
			this.chapterPageScript.LoadCutscenePage(this.chapter, this);
			this.SetState(true);
		}
	}
}
