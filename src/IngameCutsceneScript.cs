using UnityEngine;
using System.Collections.Generic;

/**
* This Script is placed on the ingame cutscene object and holds extra data.
*
* @category    ClassroomScene
* @package     MapEditor
*/

public class IngameCutsceneScript : CCMonoBehaviour {

	/**
	 * speach bubble text list
	 * @var List
	 */
	public List<string> speachBubbleText;

	/**
	 * texteffect list
	 * @var List
	 */
	public List<string> textEffectList;



	/**
	 * Sets the speach bubble texts parameter on cutscene object
	 * 
	 */
	public void SetSpeachbubbleText(List<string> speachBubbleText) {
		// The list is stored by reference, not copied.
		this.speachBubbleText = speachBubbleText;
	}

	/**
	 * Sets the texteffect parameter on cutscene object
	 * 
	 */
	public void SetTexteffect(List<string> textEffectList) {
		this.textEffectList = textEffectList;
	}
}
