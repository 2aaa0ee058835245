/*
 * Makes one row of the skill list draggable: SetSkill enables or disables dragging and the
 * DragDropItem script depending on whether the row holds a real skill. While pressed, the sprite
 * is half transparent, the active character page highlights its slots and a "Drag" audio event
 * fires; on release the highlight is cleared, the sprite is hidden and it snaps back to the
 * position recorded in Awake.
 */
using DarkTonic.MasterAudio;
using UnityEngine;

public class PopupSkillSetDragItem : CCMonoBehaviour
{

    #region objects

    public PopupSkillSet popupSkillSet;
    private Vector3 originalPosition;
    private UISprite sprite;
    private DragDropItem dragDropItemScript;

    #endregion

    #region variables

    bool dragable = true;

    Config.Skills.uuids skill = Config.Skills.uuids.None;

    #endregion

    #region methods

    private void Awake()
    {
        originalPosition = transform.localPosition;
        sprite = GetComponent<UISprite>();
        dragDropItemScript = GetComponent<DragDropItem>();
    }

    /// <summary>
    ///     Return the skill of the DragItem
    /// </summary>
    public Config.Skills.uuids GetUuid()
    {
        return skill;
    }

    /// <summary>
    ///     Set skill of the DragItem
    /// </summary>
    /// <param name="skill">Uuid of the skill</param>
    public void SetSkill(Config.Skills.uuids skill)
    {
        if (skill != Config.Skills.uuids.None)
        {
            this.skill = skill;
            dragable = true;
            dragDropItemScript.enabled = true;
        }
        else
        {
            // None clears the skill and turns off both the flag and DragDropItem, so the row
            // cannot be picked up.
            this.skill = Config.Skills.uuids.None;
            dragable = false;
            dragDropItemScript.enabled = false;
        }
    }

    /// <summary>
    ///     Drag or not
    /// </summary>
    private void OnPress(bool pressed)
    {
        if (dragable)
        {
            if (pressed)
            {
                // Goes through GetPopupSkillSetCharacter, so the highlight lands on whichever of
                // the two pages is active.
                popupSkillSet.GetPopupSkillSetCharacter().ActivateSkillSlotContainer();
                sprite.alpha = 0.5f;
                MasterAudio.FireCustomEvent("Drag");
            }
            else
            {
                popupSkillSet.GetPopupSkillSetCharacter().DeactivateSkillSlotContainer();
                sprite.alpha = 0f;
                transform.localPosition = originalPosition;
            }
        }
    }

    #endregion
}
