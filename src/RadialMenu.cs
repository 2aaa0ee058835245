/*
 * Radial skill menu opened over a map tile for a character. SetSkillSet places that character's
 * skill controllers either on the left and right pieces or on the three middle pieces. Open
 * positions the menu, tints the tile yellow and sets the RadialMenuOpen touch state, and Update
 * then handles the next click. Closing clears the tile effect, resets and hides every piece and
 * drops the stored character.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Radial menu.
/// </summary>
public class RadialMenu : CCMonoBehaviour
{
	public RadialMenuPiece radialMenuPieceLeft;
	public RadialMenuPiece radialMenuPieceMiddleLeft;
	public RadialMenuPiece radialMenuPieceMiddle;
	public RadialMenuPiece radialMenuPieceMiddleRight;
	public RadialMenuPiece radialMenuPieceRight;

	private Collider lastRaycastHit;
	private MapTileScript mapTileScript;
	private CharacterStorage characterStorage;
	/// <summary>
	/// Filled in Start in left-to-right order; ExecuteUsableCheck and Close walk it.
	/// </summary>
	private List<RadialMenuPiece> pieceList = new List<RadialMenuPiece>();

	private void Start()
	{
		pieceList.Add(radialMenuPieceLeft);
		pieceList.Add(radialMenuPieceMiddleLeft);
		pieceList.Add(radialMenuPieceMiddle);
		pieceList.Add(radialMenuPieceMiddleRight);
		pieceList.Add(radialMenuPieceRight);
		// Start closes the menu, so it begins hidden with every piece reset.
		Close();
	}

	private void Update()
	{
		// Clicks are handled only while the menu owns the touch state.
		if (Singleton<TouchStateManager>.Instance.IsCurrentState(TouchStateManager.states.RadialMenuOpen) && Input.GetMouseButtonDown(0))
		{
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit hit; 

			if (Physics.Raycast(ray, out hit, Mathf.Infinity, Config.Layer.game) && hit.collider.tag == "RadialMenu")
			{
				RadialMenuPiece radialMenuPiece = hit.collider.GetComponent<RadialMenuPiece>();
				// A disabled or cooling-down piece plays the "Denied" event and leaves the menu
				// open; an enabled piece runs its skill and closes the menu.
				if(!radialMenuPiece.IsDisabled() && !radialMenuPiece.IsOnCooldown())
				{
					radialMenuPiece.Execute();
					Close();
				}
				else
				{
					MasterAudio.FireCustomEvent("Denied");
				}
			}
			else
			{
				// A click that hits no radial piece closes the menu.
				Close();
			}
		}
	}

	/// <summary>
	/// Open the specified position and mapTileScript.
	/// </summary>
	/// <param name="position">Position.</param>
	/// <param name="mapTileScript">Map tile script.</param>
	public void Open(Vector3 position, MapTileScript mapTileScript)
	{
		this.mapTileScript = mapTileScript;
		mapTileScript.SetEffect(MapTileScript.effect.Yellow);
		Singleton<TouchStateManager>.Instance.SetState(TouchStateManager.states.RadialMenuOpen);

		if (Singleton<TutorialManager>.Instance.IsInTutorial())
		{
			// characterStorage is set by SetSkillSet, so during the tutorial SetSkillSet must run
			// before Open.
			if (characterStorage.GetUuid() == Config.Character.uuids.Nerd)
			{
				Singleton<TutorialManager>.Instance.SetActionDone(Config.Tutorial.actionNames.RadialMenuOpenedNerd);
			}

			if (characterStorage.GetUuid() == Config.Character.uuids.Cheerleader)
			{
				Singleton<TutorialManager>.Instance.SetActionDone(Config.Tutorial.actionNames.RadialMenuOpenedCheerleader);
			}

			if (characterStorage.GetUuid() == Config.Character.uuids.Jock)
			{
				Singleton<TutorialManager>.Instance.SetActionDone(Config.Tutorial.actionNames.RadialMenuOpenedJock);
			}
		}

		transform.position = position;
		gameObject.SetActive(true);
	}

	/// <summary>
	/// Executes the usable check.
	/// </summary>
	public void ExecuteUsableCheck()
	{
		// Piece states are refreshed only while the menu is open.
		if(Singleton<TouchStateManager>.Instance.IsCurrentState(TouchStateManager.states.RadialMenuOpen))
		{
			foreach(RadialMenuPiece radialMenuPiece in pieceList)
			{
				radialMenuPiece.ExecuteUsableCheck();
			}
		}
	}

	/// <summary>
	/// Close the specified character.
	/// </summary>
	/// <param name="character">Character.</param>
	public void Close(CharacterStorage character = null)
	{
		// Closes when no character is given, when none is stored, or when the given character's
		// uuid matches the stored one; a close for another character is ignored.
		if(character == null || characterStorage == null || characterStorage.uuid == character.uuid)
		{
			if (mapTileScript != null)
			{
				mapTileScript.SetEffect(MapTileScript.effect.None);
			}
			
			gameObject.SetActive(false);
			foreach(RadialMenuPiece radialMenuPiece in pieceList)
			{
				radialMenuPiece.Reset();
				radialMenuPiece.gameObject.SetActive(false);
			}
			
			// The stored character is dropped, so a later Close for any character passes the check
			// above.
			characterStorage = null;
			Singleton<TouchStateManager>.Instance.ResetState(TouchStateManager.states.RadialMenuOpen, 0.1f);
		}
	}

	/// <summary>
	/// Sets the skill set.
	/// </summary>
	/// <param name="skillSetList">Skill set list.</param>
	/// <param name="character">Character.</param>
	public void SetSkillSet(List<Config.Skills.uuids> skillSetList, CharacterMainController character)
	{
		int setCounter = 0;
		characterStorage = Singleton<StorageManager>.Instance.GetCharacterStorage(character.GetUuid());
		ISkillController skillController;
		// With DistributionLink present, it takes the middle piece. For [A, DistributionLink, B],
		// A goes to middle-left and B to middle-right.
		if(skillSetList.Contains(Config.Skills.uuids.DistributionLink))
		{
			radialMenuPieceMiddleLeft.gameObject.SetActive(true);
			radialMenuPieceMiddle.gameObject.SetActive(true);
			radialMenuPieceMiddleRight.gameObject.SetActive(true);
			
			skillController = character.gameObject.GetComponent("Skill" + Config.Skills.uuids.DistributionLink + "Controller") as ISkillController;
			radialMenuPieceMiddle.SetSkill(skillController);
			
			foreach(Config.Skills.uuids skillUuid in skillSetList)
			{
				if (skillUuid != Config.Skills.uuids.DistributionLink)
				{
					skillController = character.gameObject.GetComponent("Skill" + skillUuid + "Controller") as ISkillController;
					// The first other skill goes middle-left; every later one is set on
					// middle-right, each replacing the one before.
					if(setCounter == 0)
					{
						radialMenuPieceMiddleLeft.SetSkill(skillController);
					}
					else
					{
						radialMenuPieceMiddleRight.SetSkill(skillController);
					}
					setCounter++;
				}
			}
		}
		else
		{
			radialMenuPieceLeft.gameObject.SetActive(true);
			radialMenuPieceRight.gameObject.SetActive(true);
			// Without DistributionLink, the first skill goes left and each later one replaces the
			// right piece's skill. A name with no matching component yields null, which hides that
			// piece's charges.
			foreach(Config.Skills.uuids skillUuid in skillSetList)
			{
				skillController = character.GetComponent("Skill" + skillUuid.ToString() + "Controller") as ISkillController;

				if(setCounter == 0)
				{
					radialMenuPieceLeft.SetSkill(skillController);
				}
				else
				{
					radialMenuPieceRight.SetSkill(skillController);
				}
				setCounter++;
			}
		}
	}
}
