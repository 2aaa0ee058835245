/*
 * Copy of a skill icon shown by the skill animator. SetIcon sizes the sprite from its atlas size
 * times the resolution scale, and a null arrow name hides the upgrade arrow.
 */
using UnityEngine;

public class PopupResearchLaboratorySkillDummy : MonoBehaviour {
	
	public UISprite icon;
	public UISprite upgradeArrow;

	public void SetIcon(string iconSpriteName){
		this.icon.spriteName = iconSpriteName;
		this.icon.width = (int)(this.icon.GetAtlasSprite().width * AppManager.Instance.GetResolutionScale());
		this.icon.height = (int)(this.icon.GetAtlasSprite().height * AppManager.Instance.GetResolutionScale());
	}

	public void SetUpgradeArrow(string arrowSpriteName = null){
		if (arrowSpriteName == null) {
			this.upgradeArrow.gameObject.SetActive(false);
		} else {
			this.upgradeArrow.gameObject.SetActive(true);
			this.upgradeArrow.spriteName = arrowSpriteName;
		}
	}

}
