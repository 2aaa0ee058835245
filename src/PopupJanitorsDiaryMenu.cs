using System.Collections.Generic;
using UnityEngine;

/**
 * Class representing controller for the janitors diary navigation
 */
public class PopupJanitorsDiaryMenu : CCMonoBehaviour
{
	/**
	 * Available tabs in the janitors diary
	 */
	public enum tabTypes
	{
		Index = 0,
		Teacher = 1,
		Chapter1 = 2,
		Chapter2 = 3,
		Chapter3 = 4,
		Chapter4 = 5,
		Chapter5 = 6
	}

	public List<PopupJanitorsDiaryMenuTab> tabList;

	public PopupJanitorsDiary popupScript;
	private PopupJanitorsDiaryMenuTab currentActiveTab;

	/**
	 * Initialize the menu for the janitors diary, enable tab if in valid chapter
	 */
	public void Initialize()
	{
		// Chapter tabs are first enabled and then disabled again if their chapter is beyond the
		// current one. A tab with chapterNumber 0 is left untouched. With current chapter 2, the
		// tabs for chapters 3 to 5 end up disabled.
		for (int i = 0; i < this.tabList.Count; i++)
		{
			if (this.tabList[i].chapterNumber > 0)
			{
				this.tabList[i].EnableTab(true);
			}

			// The Index tab is always the one marked active when the diary opens.
			if (this.tabList[i].GetUuid() == tabTypes.Index)
			{
				this.tabList[i].SetState(true);
				this.currentActiveTab = this.tabList[i];
			}
			else
			{
				this.tabList[i].SetState(false);

				if (this.tabList[i].chapterNumber > 0)
				{
					if (this.tabList[i].chapterNumber > ProgressStorage.Instance.GetChapter())
					{
						this.tabList[i].EnableTab(false);
					}
				}
			}
		}
	}

	/**
	 * Switch to the given tabbed page
	 *
	 * @param PopupJanitorsDiaryMenuTab
	 */
	public void SwitchPage(PopupJanitorsDiaryMenuTab tab)
	{
		// The previous tab is deactivated before the page switch, and the new one is highlighted
		// afterwards.
		this.SetCurrentTabState(false);

		switch (tab.GetUuid())
		{
			case tabTypes.Index:
				// Index page selected
				this.popupScript.InitializeIndex();
				break;
			case tabTypes.Teacher:
				// Teacher page selected
				this.popupScript.InitializeTeacher();
				break;
			case tabTypes.Chapter1:
				// 1. Chapter page selected
				this.popupScript.InitializeChapter(1);
				break;
			case tabTypes.Chapter2:
				// 2. Chapter page selected
				this.popupScript.InitializeChapter(2);
				break;
			case tabTypes.Chapter3:
				// 3. Chapter page selected
				this.popupScript.InitializeChapter(3);
				break;
			case tabTypes.Chapter4:
				// 4. Chapter page selected
				this.popupScript.InitializeChapter(4);
				break;
			case tabTypes.Chapter5:
				// 5. Chapter page selected
				this.popupScript.InitializeChapter(5);
				break;
		}

		this.SetCurrentTab(tab);
		this.SetCurrentTabState(true);
	}

	/**
	 * Sets the state of the current tab
	 *
	 * @param bool
	 */
	public void SetCurrentTabState(bool state)
	{
		if (this.currentActiveTab != null)
		{
			this.currentActiveTab.SetState(state);
		}
	}

	/**
	 * Set the current tab to the given tab
	 *
	 * @param PopupJanitorsDiaryMenuTab
	 */
	public void SetCurrentTab(PopupJanitorsDiaryMenuTab tab)
	{
		this.currentActiveTab = tab;
	}

	/**
	 * Set the current tab by its uuid
	 *
	 * @param PopupJanitorsDiaryMenu.tabTypes
	 */
	public void SetCurrentTabByUuid(tabTypes uuid)
	{
		// If several tabs share a uuid, the last one found becomes the current tab.
		for (int i = 0; i < this.tabList.Count; i++)
		{
			if (this.tabList[i].GetUuid() == uuid)
			{
				this.SetCurrentTabState(false);
				this.SetCurrentTab(this.tabList[i]);
				this.SetCurrentTabState(true);
			}
		}
	}
}
