using System.Collections.Generic;
using UnityEngine;

/**
 * Class representing the janitors diary page that is being used to show
 * informations about the teachers the player has met
 */
public class PopupJanitorsDiaryTeacherPage : CCMonoBehaviour
{
	public List<PopupJanitorsDiaryTeacherButton> teacherList;
	public UISprite teacherPic;
	public UILabel teacherName;
	public UILabel teacherAgeInfo;
	public UILabel teacherAdditionalInfo;
	public UILabel teacherSkillInfo;

	private PopupJanitorsDiaryTeacherButton currentActiveTeacher;

	/**
	 * Initialize the teacher page
	 */
	public void Initialize()
	{
		cachedGameObject.SetActive(true);

		for (int i = 0; i < this.teacherList.Count; i++)
		{
			this.teacherList[i].SetActive(false);

			// A teacher counts as met when its uuid's name appears in the stored met-teacher list.
			if (ProgressStorage.Instance.GetMeetedTeacher().Contains(this.teacherList[i].GetUuid().ToString()))
			{
				this.teacherList[i].EnableButton(true);
			}
			else
			{
				this.teacherList[i].EnableButton(false);
			}

			// Mrs. Strickler (Watchdog) is always shown first, even if that teacher has not been met
			// yet.
			if (this.teacherList[i].GetUuid() == Config.MapEditor.teacherTypes.Watchdog)
			{
				// currentActiveTeacher must be set before ShowTeacherInfo, which deactivates it
				// first. Without it the first call would fail on null.
				this.currentActiveTeacher = this.teacherList[i];
				this.ShowTeacherInfo(this.teacherList[i]);
			}
		}
	}

	/**
	 * Hide the teacher page
	 */
	public void HidePage()
	{
		cachedGameObject.SetActive(false);
	}

	/**
	 * Display the information of a teacher
	 *
	 * @param PopupJanitorsDiaryTeacherButton
	 */
	public void ShowTeacherInfo(PopupJanitorsDiaryTeacherButton teacherButton)
	{
		this.currentActiveTeacher.SetActive(false);

		Config.MapEditor.teacherTypes uuid = teacherButton.GetUuid();
		// Sprite names and text keys are built from the teacher enum name, so renaming an enum
		// value breaks these lookups.
		this.teacherPic.spriteName = "PopupDiary" + uuid + "Picture";
		this.teacherName.text = Singleton<LanguageManager>.Instance.GetText("UIPopupJanitorsDiary:TeacherName" + uuid);
		this.teacherAgeInfo.text = Singleton<LanguageManager>.Instance.GetText("UIPopupJanitorsDiary:TeacherAgeInfo" + uuid);
		this.teacherAdditionalInfo.text = Singleton<LanguageManager>.Instance.GetText("UIPopupJanitorsDiary:TeacherAdditionalInfo" + uuid);
		this.teacherSkillInfo.text = Singleton<LanguageManager>.Instance.GetText("UIPopupJanitorsDiary:TeacherSkillInfo" + uuid);

		this.currentActiveTeacher = teacherButton;
		this.currentActiveTeacher.SetActive(true);
	}
}
