/*
 * Controls the gadget card in the selection UI. Awake greys out the card and hides its gadget slot
 * unless the GameManager holds mission storage. A click forwards to the card container only while
 * the card is active, and plays a denied sound otherwise. The drag script calls HighlightSlots to
 * tint the slot while a gadget is being dragged.
 */
using UnityEngine;

public class GadgetSelectionCardScript : CCMonoBehaviour
{
    public CardContainerScript containerScript;
    public GadgetSelectionContainerScript gadgetSelectionContainerScript;
    public GadgetSlotScript gadgetSlot;

    private UISprite cardSprite;
    private bool isActive;

    void Awake()
    {
        // No gamemanager (dev Classroom start)
        if (FindObjectOfType(typeof(GameManager)))
        {
            cardSprite = GetComponent<UISprite>();

            if (Singleton<GameManager>.Instance.GetMissionStorage() != null)
            {
                SetCardStatus(true);
            }
            else
            {
                SetCardStatus(false);
            }
        }
    }

    public void OnClick()
    {
        if (isActive)
        {
            containerScript.ClickOnGadgetCard();
        }
        else
        {
            MasterAudio.FireCustomEvent("Denied");
        }
    }

    public void SetCardStatus(bool status)
    {
        // isActive decides what OnClick does, and the slot is hidden together with the grey tint.
        if (status)
        {
            cardSprite.color = Color.white;
            isActive = true;
            gadgetSlot.gameObject.SetActive(true);
        }
        else
        {
            cardSprite.color = Color.grey;
            isActive = false;
            gadgetSlot.gameObject.SetActive(false);
        }
    }

    public void HighlightSlots(bool status)
    {
        gadgetSlot.HighlightSlot(status);
    }
}
