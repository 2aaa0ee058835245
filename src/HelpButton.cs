/*
 * Removes itself during an in-game cutscene, hides during the tutorial, and opens the help popup
 * when clicked.
 */
using UnityEngine;

public class HelpButton : CCMonoBehaviour {

	private void Start() {

		if(FindObjectOfType(typeof(IngameCutsceneManager)) && IngameCutsceneManager.Instance.IsIngameCutscene()) {
			Destroy(cachedGameObject);
		}

		if(TutorialManager.Instance.IsInTutorial()) {
			cachedGameObject.SetActive(false);
		}
	}

	void OnClick() {
		PopupManager.Instance.OpenHelp();
	}
}
