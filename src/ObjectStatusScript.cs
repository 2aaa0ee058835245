using UnityEngine;

/**
* This Script changes the status of the ingame object that is editable in front of the MapEditor.
*
* @category    ClassroomScene
* @package     MapEditor
*/

public class ObjectStatusScript : MonoBehaviour {


	/**
	 * contains the default color alpha of the object
	 * @var float
	 */
	float defaultColorAlpha = 0;


	/**
	 * sets the tranparency status to object parameter
	 * 
	 */
	public void SetTransparencyStatus(bool status) {

		UISprite objectSprite = GetComponent<UISprite>();
		UITexture objectTexture = null;
		
		// The object must have either a UISprite or a UITexture, and the sprite is preferred.
		if(objectSprite == null) {
			objectTexture = GetComponent<UITexture>();
		}

		BoxCollider boxCollider = GetComponent<BoxCollider>();


		Color objectColor;

		// save default color
		if(objectSprite == null) {
			objectColor = objectTexture.color;			

			// The alpha is captured on the first call only, while it is still unfaded. An object
			// whose real alpha is 0 recaptures it on every call.
			if(defaultColorAlpha == 0) {
				defaultColorAlpha = objectTexture.color.a;
			}

		} else {
			objectColor = objectSprite.color;

			if(defaultColorAlpha == 0) {
				defaultColorAlpha = objectSprite.color.a;
			}

		}

		if(status) {
			// The object is faded to half alpha and made unclickable while it is being moved or
			// edited.
			objectColor.a = 0.5f;

			if(boxCollider != null) {
				boxCollider.enabled = false;
			}

		} else {
			objectColor.a = defaultColorAlpha;
			
			if(boxCollider != null) {
				boxCollider.enabled = true;
			}
		}

		if(objectSprite == null) {
			objectTexture.color = objectColor;
		} else {
			objectSprite.color = objectColor;
		}
		
	}

}
