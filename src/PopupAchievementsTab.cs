using UnityEngine;

/// <summary>
/// Controls the achievements popup tabs.
/// </summary>
public class PopupAchievementsTab : CCMonoBehaviour 
{
    public PopupAchievements popupAchievementsTab; //Reference to the achievements popup class controlling all tab clicks
    public Config.Achievements.categorys tab; //The tab which show in the popup



	public void OnClick()
	{
        // Passing false to SelectTab marks this as a user click; the flag's meaning is defined by
        // PopupAchievements.
        this.popupAchievementsTab.SelectTab(this.tab, false);
	}
}
