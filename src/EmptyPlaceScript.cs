/*
 * Marks an empty seat and lets it open or close the placement menu. Outside the tutorial, the seat
 * is highlighted with a small blue arrow at start. In cheater placement, a click toggles the menu
 * for this seat; during the tutorial, clicks count only at step 1_3_2.
 */
using UnityEngine;

public class EmptyPlaceScript : CCMonoBehaviour {
	private GameObject emptyPlaceObject;
	private VisualEffectScript visualEffectScript;

	private void Start() {
		if(!Singleton<TutorialManager>.Instance.IsInTutorial()) {
			visualEffectScript = (VisualEffectScript) gameObject.GetComponent("VisualEffectScript");
			visualEffectScript.ShowHighlight(MapTileScript.effect.None, VisualEffectScript.effect.MarkerBlueArrowSmall, CharacterStatusScript.status.Highlighted, true);
		}
	}

	private void OnClick() {
		if(Singleton<TouchStateManager>.Instance.IsCurrentState(TouchStateManager.states.CheaterPlacement)) {
			if(!Singleton<TutorialManager>.Instance.IsInTutorial() || (Singleton<TutorialManager>.Instance.IsInTutorial() && Singleton<TutorialManager>.Instance.IsStep("1_3_2"))) {
				MasterAudio.FireCustomEvent("Click");
				if(Singleton<PlaceManager>.Instance.IsPlacementMenuOpened()) {
					Singleton<PlaceManager>.Instance.ClosePlacementMenu();
				}
				else {
					Singleton<PlaceManager>.Instance.OpenPlacementMenu(gameObject);
				}
			}
		}
	}
}
