/*
 * Points each reference atlas at a resolution-specific replacement loaded from Resources. Awake
 * takes the resolution from AppManager when one exists. RegisterAtlas sets the replacement on the
 * reference atlas whose name matches the requested enum. ToggleHDSD only changes the resolution
 * used by later RegisterAtlas calls. OnDestroy undoes every replacement.
 */
using System.Collections.Generic;
using UnityEngine;

public class HDSDAtlasSwitch : Singleton<HDSDAtlasSwitch> {

	public List<UIAtlas>										referenceAtlasList;

	private Config.App.resolution 								resolution;

	private void Awake() {
		if(FindObjectOfType(typeof(AppManager))) {
			resolution = AppManager.Instance.GetResolution();
		}
	}

	public UIAtlas RegisterAtlas(Config.ResourcePath.spriteAtlasses atlasName) {
		foreach(UIAtlas atlas in referenceAtlasList) {
			// Matching is by the atlas object's name against the enum name; a failed load logs and
			// keeps looping, and null is returned when nothing loads.
			if(atlas.name == atlasName.ToString()) {
				// Example: "Atlases/HD/<atlasName>HD".
				string filePath = "Atlases/" + resolution + "/" + atlasName + resolution;
				GameObject atlasObject = Resources.Load<GameObject>(filePath);
				if(atlasObject != null) {
					atlas.replacement = atlasObject.GetComponent<UIAtlas>();
					return atlas;
				}
				else {
					Debug.Log ("Could not find the atlas '" + filePath + "'");
				}
			}
		}
		return null;
	}

	public void ToggleHDSD() {
		resolution = (resolution == Config.App.resolution.SD ? Config.App.resolution.HD : Config.App.resolution.SD);
	}

	public void OnDestroy() {
		foreach(UIAtlas atlas in referenceAtlasList) {
			// Clearing replacements first drops these references before UnloadUnusedAssets runs.
			atlas.replacement = null;
		}

		Resources.UnloadUnusedAssets();
	}
}
