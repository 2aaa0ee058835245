using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Controls the achievements popups.
/// </summary>
public class PopupAchievementsItem : CCMonoBehaviour 
{
    public UILabel title;
    public UILabel description;
	public UISprite icon;
	public UISprite trophy;
    public GameObject shareButton; //Button
    public Color inactice; //Icon and text color
    public Color trophyReached; //Colored is gold
    private Config.Achievements.uuids achievement; //The achievement to show in popup
    private AchievementStorage storage; //The storage of the achievement to show in popup
    private Color originalTitleColor;
    private Color originalDescriptionColor;
    private Color origionalIconColor;




	private void Awake()
	{

		// Captures the inspector colors once so SetAchievement can restore them after a locked
		// achievement greyed them out; reuse of the item depends on this.
		this.originalTitleColor = this.title.color;
		this.originalDescriptionColor = this.description.color;
		this.origionalIconColor = this.icon.color;

	}

    /// <summary>
    /// Set the achievement which should be displayed as soon as the popup is opened.
    /// </summary>
    /// <param name="achievement">The achievement which should be displayed.</param>
	public void SetAchievement(Config.Achievements.uuids achievement)
	{
		this.achievement = achievement; //Set achievement
        // Text keys are built from the enum name, so renaming a uuid also requires renaming its
        // "Achievements:<uuid>Title" and "Description" entries.
        this.title.text = Singleton<LanguageManager>.Instance.GetText("Achievements:" + achievement + "Title"); //Set title
        this.description.text = Singleton<LanguageManager>.Instance.GetText("Achievements:" + achievement + "Description"); //Set description
        // The sprite name is built from the enum name too, so every uuid needs a matching
        // "PopupAchievementIcon<uuid>" sprite.
        this.icon.spriteName = "PopupAchievementIcon" + achievement; //Set icon
		
		//Hide the trophySprite if it isn't a trophy
		if(Config.Achievements.trophyToAchievement.ContainsKey(achievement)) 
		{
			trophy.gameObject.SetActive(true);
		}
		else
		{
			trophy.gameObject.SetActive(false);
		}


        //Show the achievement with active colors if the achievement is unlocked
        //Show achievement with inactive colors if achievement isn't reached
        this.storage = Singleton<StorageManager>.Instance.GetAchievementStorage(this.achievement);
		// Both branches set all colors and the share button, so an item reused for another
		// achievement never keeps the previous state.
		if(!this.storage.IsAchievementReached())
		{
            this.title.color = this.inactice;
            this.description.color = this.inactice;
            this.icon.color = this.inactice;
            this.shareButton.SetActive(false);
		}
		else
		{
            this.title.color = this.originalTitleColor;
            this.description.color = this.originalDescriptionColor;
            this.icon.color = this.origionalIconColor;
            if(Config.Achievements.trophyToAchievement.ContainsKey(achievement)) 
			{
                // Only the trophy takes on the reached color; its default tint is never restored
                // here.
                this.trophy.color = this.trophyReached;
			}
            this.shareButton.SetActive(true);
		}
	}

    /// <summary>
    /// Executes the Facebook share of an achievement.
    /// </summary>
    private void FacebookShare()
    {
        Singleton<ShareManager>.Instance.FacebookLogin((string error, FacebookMeResult result) =>
        {
			// A failed or cancelled login ends silently, with no dialog and no message.
			if(error != null || result == null) //Error occured or canceled
			{
				return;
			}
			
            //-------Build the dictionary for better readably-------
            Dictionary<string, string> tokens = new Dictionary<string, string>
            {
                {"{FacebookUserName}", result.name},
                {"{AchievementName}", title.text},
            };

            // The caption uses the current chapter's headline, not the chapter in which the
            // achievement was earned.
            Dictionary<string, string> parameters = new Dictionary<string, string>
            {
                {"link", AppManager.Instance.GetXmlAppLoader().GetLandingPageURL()},
                {"name", Singleton<LanguageManager>.Instance.GetTextReplace("UIPopupAchievement:FacebookShareTitle", "{AchievementName}", title.text)},
                {"picture", "http://www.share-images.example/img/screenshots/C4HFBShareAchievement1024.png"},
                {"caption", Singleton<LanguageManager>.Instance.GetTextReplace("UIPopupAchievement:FacebookShareSubTitle", "{Episode}", Singleton<LanguageManager>.Instance.GetText("Story:Chapter" + ProgressStorage.Instance.GetChapter() + "Headline"))},
                {"description", Singleton<LanguageManager>.Instance.GetTextReplace("UIPopupAchievement:FacebookShareText", tokens)},
            };
			
            Singleton<ShareManager>.Instance.FacebookShowDialog(parameters);
        });
    }



	/// <summary>
	/// Executes the share this instance.
	/// </summary>
	public void Share()
	{
        this.FacebookShare();
	}
}
