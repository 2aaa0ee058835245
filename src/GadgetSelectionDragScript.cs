/*
 * Lets the player drag a gadget from its panel onto a gadget slot. A touch down on this object's
 * collider arms the drag, but only in the GadgetSelection touch state and when the panel's gadget
 * has a positive amount. Once the pointer has moved far enough, Update shows a ghost sprite under
 * the pointer, highlights the slots and tracks the slot below. On touch up the gadget goes into
 * the tracked slot, if there is one, and the ghost and highlights are cleared. Touch handlers are
 * subscribed in Start and removed in OnDestroy.
 */
using UnityEngine;

public class GadgetSelectionDragScript : CCMonoBehaviour
{
    public UISprite dragGadgetSelectionGhost;
    public GadgetSelectionContainerScript gadgetSelectionContainerScript;
    public GadgetSelectionCardScript gadgetCardScript;

    /// <summary>
    /// Set only by OnTouchDown and cleared by OnTouchUp; while false, Update does no drag work.
    /// </summary>
    private bool isTouchDown;
    private Vector3 mousePositionClicked;
    /// <summary>
    /// The slot currently under the pointer, or null when the pointer is over anything else, in
    /// which case a drop places nothing.
    /// </summary>
    private GadgetSlotScript dragTarget;
    private GadgetPanelScript gadgetPanelScript;

    void Start()
    {
        gadgetPanelScript = GetComponent<GadgetPanelScript>();

        // No gamemanager (dev Classroom start)
        if (FindObjectOfType(typeof(AppManager)))
        {
            Singleton<TouchManager>.Instance.OnTouchDown += OnTouchDown;
            Singleton<TouchManager>.Instance.OnTouchUp += OnTouchUp;
        }
    }

    void Update()
    {
        if (isTouchDown && Singleton<TouchStateManager>.Instance.IsCurrentState(TouchStateManager.states.GadgetSelection))
        {
            if (IsRealDragging() && gadgetPanelScript.GetGadgetStorage() != null)
            {
                ProcessDragging();
            }
        }
    }

    void OnTouchDown(int instanceId)
    {
        RaycastHit hit;
        Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);

        if (Physics.Raycast(ray, out hit, float.PositiveInfinity, Config.Layer.uiPopup))
        {
            // The ray must hit this panel's own collider, because every panel with this script
            // receives the same global touch events.
            if (hit.collider.gameObject.GetInstanceID() == gameObject.GetInstanceID())
            {
                if (Singleton<TouchStateManager>.Instance.IsCurrentState(TouchStateManager.states.GadgetSelection))
                {
                    if (gadgetPanelScript.GetGadgetStorage() != null && gadgetPanelScript.GetGadgetStorage().GetAmount() > 0)
                    {
                        MasterAudio.FireCustomEvent("Drag");
                        isTouchDown = true;
                        mousePositionClicked = Input.mousePosition;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Simulates a touch on this panel. OnTouchDown ignores the id it is given and still raycasts
    /// from the current mouse position.
    /// </summary>
    public void TriggerOnTouchDown()
    {
        if (gadgetPanelScript.GetGadgetStorage() != null)
        {
            OnTouchDown(collider.GetInstanceID());
        }
    }

    void OnTouchUp()
    {
        if (Singleton<TouchStateManager>.Instance.IsCurrentState(TouchStateManager.states.GadgetSelection) && isTouchDown)
        {
            dragGadgetSelectionGhost.gameObject.SetActive(false);

            if (dragTarget != null)
            {
                MasterAudio.FireCustomEvent("Drop");
                dragTarget.SetGadgetToSlot(gadgetPanelScript.GetGadgetStorage());
                dragTarget = null;
            }

            if (gadgetCardScript != null)
            {
                gadgetCardScript.HighlightSlots(false);
            }
            isTouchDown = false;
        }
    }

    void ProcessDragging()
    {
        RaycastHit hit;
        Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
        RenderSkillGhost();
        if (Physics.Raycast(ray, out hit, float.PositiveInfinity, Config.Layer.uiPopup))
        {
            if (gadgetCardScript != null)
            {
                // Called on every dragging frame while the pointer is over the popup layer.
                gadgetCardScript.HighlightSlots(true);
            }

            if (hit.collider.tag == "SkillSelection")
            {
                // The target changes only when a different slot is hit, so HighlightSlot(true)
                // runs once per entered slot. Objects tagged SkillSelection are expected to carry
                // a GadgetSlotScript.
                if (dragTarget == null || dragTarget.gameObject.GetInstanceID() != hit.collider.gameObject.GetInstanceID())
                {
                    dragTarget = hit.collider.GetComponent<GadgetSlotScript>();
                    dragTarget.HighlightSlot(true);
                }
            }
            else
            {
                if (dragTarget != null)
                {
                    dragTarget = null;
                }
            }
        }
        else
        {
            dragTarget = null;
        }
    }

    void RenderSkillGhost()
    {
        if (!dragGadgetSelectionGhost.gameObject.activeSelf)
        {
            dragGadgetSelectionGhost.gameObject.SetActive(true);
        }
        // Moves the ghost to the pointer on every dragging frame.
        dragGadgetSelectionGhost.transform.position = Camera.main.ScreenToWorldPoint(Input.mousePosition);
    }

    bool IsRealDragging()
    {
        Vector3 dragDelta = Input.mousePosition - mousePositionClicked;
        // Distance is measured in percent of screen size using integer division. On a 1920x1080
        // screen, width/100 is 19 and height/100 is 10, so a move of 19 pixels horizontally or 10
        // pixels vertically counts as a real drag.
        float dragDeltaX = Mathf.Abs(dragDelta.x) / (Screen.width / 100);
        float dragDeltaY = Mathf.Abs(dragDelta.y) / (Screen.height / 100);

        if (dragDeltaX >= 1 || dragDeltaY >= 1)
        {
            return true;
        }
        return false;
    }

    void OnDestroy()
    {
        // No gamemanager (dev Classroom start)
        if (FindObjectOfType(typeof(AppManager)))
        {
            // Unsubscribing stops the TouchManager singleton from calling handlers on a destroyed
            // object.
            Singleton<TouchManager>.Instance.OnTouchDown -= OnTouchDown;
            Singleton<TouchManager>.Instance.OnTouchUp -= OnTouchUp;
        }
    }
}
