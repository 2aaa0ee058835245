/*
 * Sets up the club scene: applies the camera color and, outside an in-game cutscene, shows a
 * highlight beside the tube mail when the current chapter has an available mission mail. The
 * allowed range comes from the viewport panel's clip area. Each frame Update shifts the highlight
 * by however far the viewport lies beyond that range, so it stays in view, and stops once the
 * viewport is within range.
 */
using UnityEngine;
using System.Collections.Generic;

public class CheatersClubScript : Singleton<CheatersClubScript>
{
	public Transform viewport;
	public GameObject tubeMailHighlight;
	public Transform tubeMailHighlightTarget;
	public UISprite tubeMailHighlightSprite;
	
	public Color cameraBackgroundColor;
	
	bool tubeMailMissionAvailable = false;
	float tubeMailHighlightMinX = 0;
	float tubeMailHighlightMaxX = 0;
	float tubeMailHighlightMinY = 0;
	float tubeMailHighlightMaxY = 0;
	bool tubeMailReached = false;

	Vector3 originalTubeMailHightlightPosition = new Vector3();

	void Start()
	{
		Camera.main.backgroundColor = cameraBackgroundColor;
	
		// Passes when no cutscene manager exists or it reports no cutscene running.
		if(!FindObjectOfType(typeof(IngameCutsceneManager)) || (FindObjectOfType(typeof(IngameCutsceneManager)) && !IngameCutsceneManager.Instance.IsIngameCutscene()))
		{
			HighlightTubeMailIfMissionsAreAvailable();
		}
    }
	
	public void DisabledTubeMailHighlight()
	{
		tubeMailHighlight.SetActive(false);
	}
	
	void Update()
	{
		if (tubeMailMissionAvailable && !tubeMailReached)
		{
			Vector3 targetPosition = originalTubeMailHightlightPosition;
		
			// Example: max X 200 and viewport x 260 moves the highlight 60 units left of its
			// original spot.
			if (viewport.localPosition.x > tubeMailHighlightMaxX)
			{
				targetPosition.x += tubeMailHighlightMaxX - viewport.localPosition.x;
			}
			else if (viewport.localPosition.x < tubeMailHighlightMinX)
			{
				targetPosition.x += tubeMailHighlightMinX - viewport.localPosition.x;
			}
			
			if (viewport.localPosition.y > tubeMailHighlightMaxY)
			{
				targetPosition.y += tubeMailHighlightMaxY - viewport.localPosition.y;
			}
			else if (viewport.localPosition.y < tubeMailHighlightMinY)
			{
				targetPosition.y += tubeMailHighlightMinY - viewport.localPosition.y;
			}
			
			tubeMailHighlight.transform.localPosition = targetPosition;
			// Once no shift is needed, tracking ends for good.
			if (targetPosition == originalTubeMailHightlightPosition)
			{
				tubeMailReached = true;
			}
		}
	}

	void HighlightTubeMailIfMissionsAreAvailable()
	{
		int chapter = ProgressStorage.Instance.GetChapter();
		XMLTubeMailLoader xmlTubeMailLoader = new XMLTubeMailLoader();
		TubeMailDictionaryScript tubeMailDictionary = xmlTubeMailLoader.GetTubeMailDictionary(chapter);
		
		// Only the first mission-type mail matters; the loop breaks after it.
		foreach (KeyValuePair<string, TubeMailStorage> entry in tubeMailDictionary.GetAvailableTubeMails())
		{
			if(entry.Value.GetTubeMailType() == Config.TubeMail.types.Mission)
			{
				UIPanel uiPanel = viewport.GetComponent<UIPanel>();
				// clipRange holds center x, y and width, height; the bounds are the clip edges
				// relative to the target, with the sprite size taken off the max side.
				tubeMailHighlightMaxX = (((uiPanel.clipRange.z / 2) + uiPanel.clipRange.x) - tubeMailHighlightTarget.localPosition.x) - tubeMailHighlightSprite.width;
				tubeMailHighlightMinX = ((((uiPanel.clipRange.z / 2) - uiPanel.clipRange.x) * -1) - tubeMailHighlightTarget.localPosition.x);
				tubeMailHighlightMaxY = (((uiPanel.clipRange.w / 2) + uiPanel.clipRange.y) - tubeMailHighlightTarget.localPosition.y) - tubeMailHighlightSprite.height;
				tubeMailHighlightMinY = ((((uiPanel.clipRange.w / 2) - uiPanel.clipRange.y) * -1) - tubeMailHighlightTarget.localPosition.y);
				
				tubeMailMissionAvailable = true;
				
				// Placed 100 units right of and one sprite height above the target.
				tubeMailHighlight.transform.localPosition = new Vector3(tubeMailHighlightTarget.localPosition.x + 100, tubeMailHighlightTarget.localPosition.y + tubeMailHighlightSprite.height, 0);
				originalTubeMailHightlightPosition = tubeMailHighlight.transform.localPosition;
				tubeMailHighlight.SetActive(true);
				break;
			}
		}
	}
}
