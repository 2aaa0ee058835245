/*
 * Shows the achievements popup. Initialize hides the map banner, fills the unlocked-of-total
 * counter and selects the GameProgress tab. SelectTab moves the tab marker and refills the scroll
 * view with that category's achievements. Item rows come from a pool keyed by row index that only
 * grows; rows are hidden rather than destroyed, so switching tabs reuses them. Close shows the
 * banner again only on the highschool map, and Reset deactivates the object at frame end.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class PopupAchievements : CCMonoBehaviour, IPopupController {

	public UILabel															reached;
	public GameObject														selectedTab;
	public List<float>														selectedTabXPositions;
	public Transform														scrollView;
	public GameObject 														itemBlueprint;
	public float															itemSpace = 60f;

	private Config.Achievements.categorys 									activeTab;
	private UIDraggablePanel 												uiDraggablePanel;
	private Dictionary<int, PopupAchievementsItem> 							popupAchievementsItemObjectPool = new Dictionary<int, PopupAchievementsItem>();

	public void Initialize() {
		AATKitManager.Instance.DisableBanner(Config.App.AATKitPlacement.HighschoolMap);
		// The total is the number of achievement enum members, so with 3 unlocked out of 40
		// defined the label reads 3 / 40.
		reached.text = ProgressStorage.Instance.GetUnlockedAchievementsCount() + " / " + Enum.GetNames(typeof(Config.Achievements.uuids)).Length;
		uiDraggablePanel = scrollView.GetComponent<UIDraggablePanel>();

		gameObject.SetActive(true);
		// forceReload fills the list even when activeTab already equals GameProgress, as happens
		// when the popup is opened a second time.
		SelectTab(Config.Achievements.categorys.GameProgress, true);
	}

	public void SelectTab(Config.Achievements.categorys category, bool forceReload = false) {
		// Reselecting the tab that is already shown does nothing unless forceReload is set.
		if(activeTab != category || forceReload) {
			// tabSelection
			Vector3 temp = selectedTab.transform.localPosition;
			temp.x = selectedTabXPositions[Config.Popup.achievementCategoryToIndex[category]];
			selectedTab.transform.localPosition = temp;

			// selecting achievements
			activeTab = category;
			uiDraggablePanel.ResetPosition();
			// Hides every pooled row first, so rows left over from a longer category don't stay
			// visible.
			HideAllItems();
			int index = 0;
			foreach(Config.Achievements.uuids achievementUuid in Config.Achievements.categoryAchievements[category]) {
				GetPopupAchievementsItem(index).SetAchievement(achievementUuid);
				index++;
			}
			uiDraggablePanel.ResetPosition();
		}
	}

	public PopupAchievementsItem GetPopupAchievementsItem(int index) {
		if(!popupAchievementsItemObjectPool.ContainsKey(index)) {
			GameObject item = Instantiate(itemBlueprint) as GameObject;
			PopupAchievementsItem itemScript = item.GetComponent<PopupAchievementsItem>();
			
			Vector3 scale = item.transform.localScale;
			item.name = "Item" + index;
			item.transform.parent = scrollView;
			// Rows are stacked along local y by index, e.g. index 3 with itemSpace 60 sits at y =
			// 180.
			item.transform.localPosition = new Vector3(0f, index*itemSpace, 0f);
			// Assigning transform.parent keeps world scale, so the local scale captured before
			// reparenting is written back.
			item.transform.localScale = scale;
			
			popupAchievementsItemObjectPool.Add(index, itemScript);
		}
		popupAchievementsItemObjectPool[index].gameObject.SetActive(true);
		return popupAchievementsItemObjectPool[index];
	}

	public void HideAllItems() {
		foreach(KeyValuePair<int, PopupAchievementsItem> item in popupAchievementsItemObjectPool) {
			item.Value.gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// Resets the popup after closing animation
	/// </summary>
	public void Reset() {
		StartCoroutine("ResetPopupContent");
	}

	private IEnumerator ResetPopupContent() {
		// Waiting for frame end lets the current frame finish before the object is deactivated.
		yield return new WaitForEndOfFrame();
		
		// Deinitialize the game object
		gameObject.SetActive(false);
	}

	public void Close() {
		if(Helper.GetCurrentScene() == Config.Scene.uuids.HighschoolMap) {
			AATKitManager.Instance.EnableBanner(Config.App.AATKitPlacement.HighschoolMap, AATKitBinding.BannerAlignment.TopCenter);
		}
	}
}
