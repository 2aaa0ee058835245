/*
 * On Awake, loads the resolution-specific texture into the attached UITexture, doing nothing
 * without an AppManager; with autoScale the widget size is the texture size times the resolution
 * scale, truncated, e.g. 1024 × 0.5 gives 512.
 */
using UnityEngine;

public class HDSDTextureSwitch : CCMonoBehaviour {

	public string 	pathToFolder;
	public string 	textureName;
	public bool 	autoScale = true;

	void Awake() {
		if(FindObjectOfType(typeof(AppManager))) {
			string filePath = "Textures/" + pathToFolder + "/" + AppManager.Instance.GetResolution() + "/" + textureName;

			UITexture uiTexture = GetComponent<UITexture>();
			uiTexture.mainTexture = Resources.Load<Texture>(filePath);
			if(autoScale) {
				uiTexture.width = (int) (uiTexture.mainTexture.width * AppManager.Instance.GetResolutionScale());
				uiTexture.height = (int) (uiTexture.mainTexture.height * AppManager.Instance.GetResolutionScale());
			}
		}
	}
}
