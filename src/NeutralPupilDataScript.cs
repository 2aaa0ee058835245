using UnityEngine;
using Config;

/**
* This Script is placed on a neutralPupil object.
*
* @category    ClassroomScene
* @package     MapEditor
*/

public class NeutralPupilDataScript : MonoBehaviour {

	/**
	 * contains the neutral pupil type
	 * @var enum
	 */
	public MapEditor.neutralPupilTypes type;

	/**
	 * contains the neutral pupil charm points
	 * @var int
	 */
	public int charmPoints = 10;

	/**
	 * contains the neutral pupil category A test points
	 * @var int
	 */
	public int categoryAPoints;

	/**
	 * contains the neutral pupil category B test points
	 * @var int
	 */
	public int categoryBPoints;

	/**
	 * contains the neutral pupil category C test points
	 * @var int
	 */
	public int categoryCPoints;
	
	/**
	 * contains the neutral pupil permanent charmed status 
	 * @var bool
	 */
	public bool permanentCharmed;
	
	/**
	 * contains the point category A image object
	 * @var GameObject
	 */	
	public GameObject categoryAObject;
	
	/**
	 * contains the point category B image object
	 * @var GameObject
	 */	
	public GameObject categoryBObject;
	
	/**
	 * contains the point category C image object
	 * @var GameObject
	 */
	public GameObject categoryCObject;
	
	/**
	 * contains the point category A label object
	 * @var GameObject
	 */
	public GameObject categoryALabelObject;
	
	/**
	 * contains the point category B label object
	 * @var GameObject
	 */
	public GameObject categoryBLabelObject;
	
	/**
	 * contains the point category C label object
	 * @var GameObject
	 */
	public GameObject categoryCLabelObject;
	

	/**
	 * contains the uiTexture object
	 * @var UITexture
	 */
	UITexture uiTexture;

	/**
	 * contains the testPoint container
	 * @var GameObject
	 */
	GameObject testPoinContainer;
	
	/**
	 * contains the category a label
	 * @var UILabel
	 */
	UILabel categoryALabel;
	
	/**
	 * contains the category b label
	 * @var UILabel
	 */
	UILabel categoryBLabel;
	
	/**
	 * contains the category c label
	 * @var UILabel
	 */
	UILabel categoryCLabel;
	



	/// <summary>
	/// categoryAObject must share its parent with the other category images. That parent is the
	/// test point container.
	/// </summary>
	void Awake () {
		uiTexture = GetComponent<UITexture>();
		testPoinContainer = categoryAObject.transform.parent.gameObject;

		categoryALabel = categoryALabelObject.GetComponent<UILabel>();
		categoryBLabel = categoryBLabelObject.GetComponent<UILabel>();
		categoryCLabel = categoryCLabelObject.GetComponent<UILabel>();

		testPoinContainer.SetActive(true);
	}
	


	/**
	 * Sets the neutralPupil image on object creation
	 * 
	 */
	public void SetCharacterType(MapEditor.neutralPupilTypes characterType) {

		if(type != characterType) {
			type = characterType;
		}
		
		// The path is "Textures/Animation/<resolution>/<type>/<type>01". Update compares the
		// loaded texture's name with "<type>01" for that reason.
		Texture imageToLoad = (Texture)Resources.Load("Textures/Animation/" + AppManager.Instance.GetResolution() + "/" + type.ToString() + "/" + type.ToString() + "01");

		uiTexture.mainTexture = imageToLoad;
	}
	
	/**
	 * Sets the test points of different categories
	 * 
	 */
	public void SetCategoryPoints(int categoryA, int categoryB, int categoryC) {
		categoryAPoints = categoryA;
		categoryBPoints = categoryB;
		categoryCPoints = categoryC;
	}

	/**
	 * Sets the permanen status of neutralPupil
	 * 
	 */
	public void SetPermanentCharmed(bool status) {
		permanentCharmed = status;
	}	

	/**
	 * Sets the charm points of neutralPupil
	 * 
	 */
	public void SetCharmPoints(int points) {
		charmPoints = points;
	}

	
	/**
	 * update logic of the loaded prefab
	 * 
	 */
	void Update () {

		// update sprite
		if(uiTexture.mainTexture.name != type.ToString() + "01") {
			SetCharacterType(type);
		}

		// update test points
		if(categoryALabel.text != categoryAPoints.ToString()) {

			if(categoryAPoints > 0) {
				categoryAObject.SetActive(true);
			} else {
				categoryAObject.SetActive(false);
			}

			categoryALabel.text = categoryAPoints.ToString();
		}
		
		if(categoryBLabel.text != categoryBPoints.ToString()) {

			if(categoryBPoints > 0) {
				categoryBObject.SetActive(true);
			} else {
				categoryBObject.SetActive(false);
			}

			categoryBLabel.text = categoryBPoints.ToString();
		}
		
		if(categoryCLabel.text != categoryCPoints.ToString()) {

			if(categoryCPoints > 0) {
				categoryCObject.SetActive(true);
			} else {
				categoryCObject.SetActive(false);
			}

			categoryCLabel.text = categoryCPoints.ToString();
		}
		
	}
	
}
