/*
 * Shows a popup listing the tube mail offers for the current chapter and lets the player accept
 * one. Initialize loads the offers through XMLTubeMailLoader, fills pooled PopupTubeMailItem rows
 * and selects the first one. That row's Select calls back into ShowDetails, which fills the detail
 * panel and sets activeItem. Accept then either pays for a Money offer at once or marks a mission
 * offer accepted, going through a confirm popup and AcceptConfirm when another mission is already
 * accepted. Reset and Close read the newMissionAvailable flag set on acceptance to show an info
 * popup or disable the tube mail highlight.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Popup tube mail.
/// </summary>
public class PopupTubeMail : CCMonoBehaviour, IPopupController
{
	/// <summary>
	/// Prefab cloned by GetPopupTubeMailItem each time a new pool slot is needed.
	/// </summary>
	public GameObject itemBlueprint;
	public GameObject scrollContainer;
	/// <summary>
	/// One label per resource type, indexed through Config.TubeMail.resourceToIndex rather than by
	/// enum order.
	/// </summary>
	public List<UILabel> resourceList;
	public UILabel dollar;
	public UILabel offerTitle;

	/// <summary>
	/// The three reward slots are filled in the order the offer's resource dictionary enumerates;
	/// ShowDetails throws on a fourth resource.
	/// </summary>
	public UISprite resource1;
	public UILabel resource1Amount;
	public UISprite resource2;
	public UILabel resource2Amount;
	public UISprite resource3;
	public UILabel resource3Amount;

	public GameObject moneyContainer;
	public UILabel moneyAmount;
	public UILabel moneyText;

	public GameObject missionContainer;
	public UILabel missionText;
	public UISprite missionDificulty;

	public UILabel offerText;
	public UISprite acceptButton;

	public GameObject detailsContainer;
	public UISprite detailTubeMailType;

	/// <summary>
	/// Row whose details are on screen; it is set only by ShowDetails and read by Accept and by
	/// PopupTubeMailItem.Select to skip reselecting the same offer.
	/// </summary>
	private PopupTubeMailItem activeItem;
	/// <summary>
	/// Keyed by list position; rows are created once and reused on later Initialize calls, only
	/// hidden in between.
	/// </summary>
	private Dictionary<int, PopupTubeMailItem> popupTubeMailItemObjectPool = new Dictionary<int, PopupTubeMailItem>();
	
	private TubeMailDictionaryScript tubeMailDictionaryScript;

	/// <summary>
	/// Holds the mission that was already accepted when Accept ran, so AcceptConfirm can unaccept
	/// it.
	/// </summary>
	private TubeMailStorage acceptedTubeMailStorage;
	private TubeMailStorage selectedTubeMailStorage;

	/// <summary>
	/// Vertical step between rows; index 2 is placed at y = 2 * -60 = -120.
	/// </summary>
	public float itemSpace = -60f;
	/// <summary>
	/// False while the shown Money offer costs more dollars than the player has; Accept does
	/// nothing then.
	/// </summary>
	private bool acceptable = true;

	/// <summary>
	/// Set when a mission offer is accepted; consumed by ResetPopupContent and checked by Close.
	/// </summary>
	private bool newMissionAvailable = false;

	/// <summary>
	/// Initializes the popup for the specified location.
	/// </summary>
	/// <param name="locationController">Location controller.</param>
	public void Initialize(LocationController locationController)
	{
		if (locationController.IsHighlighted())
		{
			locationController.UnHighlight();
		}

		int chapter = ProgressStorage.Instance.GetChapter();
		int offerCount = 0;

		XMLTubeMailLoader xmlTubeMailLoader = new XMLTubeMailLoader();
		tubeMailDictionaryScript = xmlTubeMailLoader.GetTubeMailDictionary(chapter);

		// Clearing activeItem first makes the first row's Select pass its check, so its details
		// are shown even if it is the same offer as on the last open.
		activeItem = null;
		// Hides rows left over from a previous open; GetPopupTubeMailItem reactivates only the
		// rows needed for the current offers.
		HideAllItems();
		foreach(KeyValuePair<string, TubeMailStorage> tubeMailItem in tubeMailDictionaryScript.GetAvailableTubeMails())
		{
			PopupTubeMailItem popupTubeMailItem = GetPopupTubeMailItem(offerCount);
			popupTubeMailItem.Initialize(tubeMailItem.Value);
			// Select on the first row calls ShowDetails and sets activeItem; the other rows are
			// deselected to clear any overlay kept from an earlier open.
			if(offerCount == 0)
			{
				popupTubeMailItem.Select();
			}
			else
			{
				popupTubeMailItem.DeSelect();
			}
			
			offerCount++;
		}
		
		RenderResourceAmount();
		dollar.text = ProgressStorage.Instance.GetDollar().ToString();
		
		// With no offers the details panel is hidden and activeItem stays null.
		if(offerCount == 0)
		{
			detailsContainer.SetActive(false);
		}
		else
		{
			detailsContainer.SetActive(true);
		}
		gameObject.SetActive(true);
	}

	/// <summary>
	/// Renders the resource amounts.
	/// </summary>
	private void RenderResourceAmount()
	{
		// Every enum value needs an entry in resourceToIndex and a matching label in resourceList,
		// or the lookup throws.
		foreach (Config.Resource.uuids resourceType in System.Enum.GetValues(typeof(Config.Resource.uuids)))
		{
			ResourceStorage resourceStorage = Singleton<StorageManager>.Instance.GetResourceStorage(resourceType);
			resourceList[Config.TubeMail.resourceToIndex[resourceType]].text = resourceStorage.GetAmount().ToString();
			resourceList[Config.TubeMail.resourceToIndex[resourceType]].color = Color.black;
		}
	}

	/// <summary>
	/// Gets the pooled popup tube mail item.
	/// </summary>
	/// <returns>Cached PopupTubeMailItem.</returns>
	/// <param name="index">Index.</param>
	public PopupTubeMailItem GetPopupTubeMailItem(int index)
	{
		if(!popupTubeMailItemObjectPool.ContainsKey(index))
		{
			// The pool entry is created only on first use of an index.
			GameObject popupTubeMailItemObject = Instantiate(itemBlueprint) as GameObject;
			PopupTubeMailItem popupTubeMailItem = popupTubeMailItemObject.GetComponent<PopupTubeMailItem>();
			// Setting transform.parent in Unity keeps the world scale, so the prefab's local scale
			// is saved here and restored after reparenting.
			Vector3 localScale = popupTubeMailItemObject.transform.localScale;
			
			popupTubeMailItemObject.name = "Item" + index;
			popupTubeMailItemObject.transform.parent = scrollContainer.transform;
			popupTubeMailItemObject.transform.localPosition = new Vector3(0, index * itemSpace, 0);
			popupTubeMailItemObject.transform.localScale = localScale;
			
			popupTubeMailItemObjectPool.Add(index, popupTubeMailItem);
		}
		// The row is reactivated on every call because HideAllItems may have hidden it.
		popupTubeMailItemObjectPool[index].gameObject.SetActive(true);
		return popupTubeMailItemObjectPool[index];;
	}

	/// <summary>
	/// Hides all PopupTubeMailItems.
	/// </summary>
	public void HideAllItems()
	{
		foreach(KeyValuePair<int, PopupTubeMailItem> pair in popupTubeMailItemObjectPool)
		{
			pair.Value.gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// Opens the workbench.
	/// </summary>
	public void OpenWorkbench()
	{
		Singleton<PopupManager>.Instance.Close(true);
		// ExecuteOpenWorkbench is passed by its string name with a 0.7 delay after the popup is
		// closed, so that name and this string must stay in step.
		SafeInvoke("ExecuteOpenWorkbench", 0.7f);
	}

	private void ExecuteOpenWorkbench()
	{
		Singleton<PopupManager>.Instance.OpenGadgetWorkBench();
	}

	/// <summary>
	/// Gets the active item of PopupTubeMailItem type.
	/// </summary>
	/// <returns>The active PopupTubeMailItem.</returns>
	public PopupTubeMailItem GetActiveItem()
	{
		return activeItem;
	}

	/// <summary>
	/// Accepts the current offer.
	/// </summary>
	public void Accept()
	{
		// Blocked when ShowDetails marked the shown Money offer unaffordable.
		if(acceptable)
		{
			TubeMailStorage tubeMailStorage = activeItem.GetTubeMailStorage();
			selectedTubeMailStorage = tubeMailStorage;

			// A Money offer grants each reward resource, saving each resource storage, then marks
			// the offer done and unavailable, subtracts its price and saves it.
			if(tubeMailStorage.GetTubeMailType() == Config.TubeMail.types.Money)
			{
				foreach(KeyValuePair<Config.Resource.uuids, int> tubeMailResource in tubeMailStorage.GetResourceDictionary())
				{
					ResourceStorage resourceStorage = Singleton<StorageManager>.Instance.GetResourceStorage(tubeMailResource.Key);
					resourceStorage.AddAmount(tubeMailResource.Value, false);
					resourceStorage.SaveStorage();
				}
				
				tubeMailStorage.SetDone(true);
				ProgressStorage.Instance.SubstractDollar(tubeMailStorage.GetMoney());
				tubeMailStorage.SetAvailable(false);
				tubeMailStorage.SaveStorage();

				Singleton<PopupManager>.Instance.Close(true);
			}
			else
			{
				// When a mission is already accepted, a confirm popup is loaded instead; the
				// "AcceptConfirm" string matches the method below that does the swap.
				acceptedTubeMailStorage = tubeMailDictionaryScript.GetAcceptedTubeMail();
				if (acceptedTubeMailStorage != null)
				{
					Singleton<PopupManager>.Instance.LoadConfirm(this.gameObject, "AcceptConfirm", "TubeMailMission");
				}
				else
				{
					// No mission is accepted yet, so the selected one is accepted directly, and
					// the flag makes ResetPopupContent show the new mission info.
					selectedTubeMailStorage.SetAccepted(true);
					selectedTubeMailStorage.SetAvailable(false);
					selectedTubeMailStorage.SaveStorage();
					newMissionAvailable = true;
					Singleton<PopupManager>.Instance.Close(true);
				}
			}
		}
	}

	/// <summary>
	/// Shows the details for the given popupTubeMailItem.
	/// </summary>
	/// <param name="popupTubeMailItem">Popup tube mail item.</param>
	public void ShowDetails(PopupTubeMailItem popupTubeMailItem)
	{
		TubeMailStorage tubeMailStorage = popupTubeMailItem.GetTubeMailStorage();
		int resourceCount = 0;
		
		// All optional parts and the accept state are reset first, so nothing from the previously
		// shown offer remains.
		resource1.gameObject.SetActive(false);
		resource2.gameObject.SetActive(false);
		resource3.gameObject.SetActive(false);
		moneyContainer.SetActive(false);
		missionContainer.SetActive(false);
		
		acceptButton.color = Color.white;
		acceptable = true;

		// The previous row's overlay is cleared here; the new row turns its own overlay on in
		// Select.
		if(activeItem != null)
		{
			activeItem.DeSelect();
		}

		activeItem = popupTubeMailItem;
		// Text keys are built as "TubeMail:" + uuid + "Text", "Title" or "Demand".
		offerText.text = Singleton<LanguageManager>.Instance.GetText("TubeMail:" + tubeMailStorage.GetUuid() + "Text");
		offerTitle.text = Singleton<LanguageManager>.Instance.GetText("TubeMail:" + tubeMailStorage.GetUuid() + "Title");

		// The enum value's name forms the sprite name; a Money offer uses "PopupTubeMailMoney".
		detailTubeMailType.spriteName = "PopupTubeMail" + popupTubeMailItem.GetTubeMailStorage().GetTubeMailType();

		foreach(KeyValuePair<Config.Resource.uuids, int> tubeMailResource in tubeMailStorage.GetResourceDictionary())
		{
			resourceCount++;
			// The counter maps the first resource to slot 1, the second to slot 2 and the third to
			// slot 3; a fourth throws and leaves the panel partly filled.
			switch(resourceCount)
			{
				case 1:
					resource1.spriteName = "Resource" + tubeMailResource.Key;
					resource1Amount.text = tubeMailResource.Value.ToString();
					resource1.gameObject.SetActive(true);
					break;
				case 2:
					resource2.spriteName = "Resource" + tubeMailResource.Key;
					resource2Amount.text = tubeMailResource.Value.ToString();
					resource2.gameObject.SetActive(true);
					break;
				case 3:
					resource3.spriteName = "Resource" + tubeMailResource.Key;
					resource3Amount.text = tubeMailResource.Value.ToString();
					resource3.gameObject.SetActive(true);
					break;
				default:
					throw new UnityException("You only can reward up to 3 resources!");
			}
		}

		if(tubeMailStorage.GetTubeMailType() == Config.TubeMail.types.Money)
		{
			moneyContainer.SetActive(true);
			moneyAmount.text = tubeMailStorage.GetMoney() + "$";
			moneyText.text = Singleton<LanguageManager>.Instance.GetText("TubeMail:" + tubeMailStorage.GetUuid() + "Demand");
		}
		else
		{
			missionContainer.SetActive(true);
			missionText.text = Singleton<LanguageManager>.Instance.GetText("TubeMail:" + tubeMailStorage.GetUuid() + "Demand");
			MissionStorage missionStorage = Singleton<StorageManager>.Instance.GetMissionStorage(tubeMailStorage.GetMision());
			// Each difficulty step fills 0.2 of the sprite; difficulty 3 gives 0.6, and 5 fills it
			// completely.
			missionDificulty.fillAmount = 0.2f * missionStorage.GetIntDifficulty();
		}

		// With 40 dollars and a 50 dollar offer the button is dimmed and Accept is blocked; an
		// equal amount is allowed.
		if(tubeMailStorage.GetTubeMailType() == Config.TubeMail.types.Money && ProgressStorage.Instance.GetDollar() < tubeMailStorage.GetMoney())
		{
			acceptButton.color = Color.black;
			acceptButton.alpha = 0.25f;
			acceptable = false;
		}
	}

	/// <summary>
	/// Reset this instance.
	/// </summary>
	public void Reset()
	{
		// The coroutine is started by its string name, so ResetPopupContent keeps that name.
		StartCoroutine("ResetPopupContent");
	}

	private System.Collections.IEnumerator ResetPopupContent()
	{
		// The popup is hidden only after the current frame has finished.
		yield return new WaitForEndOfFrame();
		gameObject.SetActive(false);

		if (newMissionAvailable)
		{
			// The flag is cleared before LoadInfo, so the new mission info is shown once per
			// acceptance.
			newMissionAvailable = false;
			Singleton<PopupManager>.Instance.LoadInfo("TubeMailNewMission");
		}
	}

	public void Close()
	{
		// This matters only after a mission was accepted in this session.
		if(newMissionAvailable)
		{
			bool onlyMissions = false;
			// The flag is set on the first Money offer still listed as available; only when none
			// is found is the highlight disabled.
			foreach(KeyValuePair<string, TubeMailStorage> tubeMailPair in tubeMailDictionaryScript.GetAvailableTubeMails())
			{
				if(tubeMailPair.Value.GetTubeMailType() == Config.TubeMail.types.Money)
				{
					onlyMissions = true;
					break;
				}
			}

			if(!onlyMissions)
			{
				Singleton<CheatersClubScript>.Instance.DisabledTubeMailHighlight();
			}
		}
	}

	/// <summary>
	/// This is reached through the confirm popup loaded by Accept, which set both storages; the old
	/// mission is unaccepted before the new one is accepted.
	/// </summary>
	public void AcceptConfirm()
	{
		acceptedTubeMailStorage.SetAccepted(false);
		acceptedTubeMailStorage.SaveStorage();
		acceptedTubeMailStorage = null;

		selectedTubeMailStorage.SetAccepted(true);
		selectedTubeMailStorage.SetAvailable(false);
		selectedTubeMailStorage.SaveStorage();
		newMissionAvailable = true;

		Singleton<PopupManager>.Instance.Close(true);
	}
}
