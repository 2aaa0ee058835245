/*
 * A club spot that shows a placement marker until a trophy is assigned, then that trophy's sprite.
 * SetTrophySprite hides marker and circle and remembers the trophy; ResetSpot restores them and
 * clears the trophy's saved spot id. Clicks pass the spot to the trophy popup.
 */
using UnityEngine;

public class TrophySpotScript : CCMonoBehaviour
{
	public UISprite uiSprite;
    public GameObject marker;
    public GameObject circle;

    [HideInInspector]
    public VisualEffectScript visualEffectScript;

	int spotId;
	TrophyStorage trophy;

    void Awake()
    {
        visualEffectScript = marker.gameObject.GetComponent<VisualEffectScript>();
        visualEffectScript.ShowMarker(VisualEffectScript.effect.TrophySpotMarker, true);
    }

	void OnClick()
	{
		PopupManager.Instance.OpenTrophySpot(this);
	}

	public void ActivateSpot()
	{
		gameObject.SetActive(true);
	}
	
	public int GetSpotId()
	{
		return spotId;
	}

	public void SetSpotId(int id)
	{
		spotId = id;
	}		
	
	public void ResetSpot()
	{
        marker.SetActive(true);
        circle.SetActive(true);
        visualEffectScript.ShowMarker(VisualEffectScript.effect.TrophySpotMarker, true);
		uiSprite.gameObject.SetActive(false);
        if (trophy != null)
        {
            // -1 marks the trophy as not placed, and it is saved at once.
            trophy.SetSpotID(-1);
            trophy.SaveStorage();
            trophy = null;
        }
	}

	public void SetTrophySprite(Config.Achievements.trophyUUIDs trophyName, TrophyStorage trophy)
	{
        visualEffectScript.HideMarker(false);
        marker.SetActive(false);
        circle.SetActive(false);
		uiSprite.gameObject.SetActive(true);
		string spriteName;
		
        spriteName = "CheatersClubTrophy" + trophyName;

        uiSprite.spriteName = spriteName;
        // Size comes from the atlas sprite's pixel size times the resolution scale, so spriteName
        // must be set first.
        uiSprite.width = (int)(uiSprite.GetAtlasSprite().width * AppManager.Instance.GetResolutionScale());
        uiSprite.height = (int)(uiSprite.GetAtlasSprite().height * AppManager.Instance.GetResolutionScale());
		uiSprite.transform.localPosition = Config.Achievements.trophyPositions[trophyName];
		this.trophy = trophy;
	}
	
	public TrophyStorage GetTrophyStorage()
	{
		return trophy;
	}
}
