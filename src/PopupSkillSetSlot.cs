using DarkTonic.MasterAudio;
using UnityEngine;

/// <summary>
/// Skill slot drop target. index selects the entry of the character's skill set it writes to.
/// </summary>
public class PopupSkillSetSlot : CCMonoBehaviour
{
    #region objects

    public int index;

    public PopupSkillSet popupSkillSet;

    #endregion

    #region methods

    /// <summary>
    ///     Drop GameObject
    /// </summary>
    /// <remarks>
    ///     Called by event
    /// </remarks>
    void OnDrop(GameObject gameObject)
    {
        PopupSkillSetDragItem popupSkillSetDragItem = gameObject.GetComponent<PopupSkillSetDragItem>();

        if (popupSkillSetDragItem != null)
        {
            // Dropping a locked (None) item does nothing, not even the drop sound.
            if (popupSkillSetDragItem.GetUuid() != Config.Skills.uuids.None)
            {
                CharacterStorage characterStorage = popupSkillSet.GetPopupSkillSetCharacter().GetCharacterStorage();

                System.Collections.Generic.List<Config.Skills.uuids> skillSet = characterStorage.GetSkillSet();

                MasterAudio.FireCustomEvent("Drop");

                // Only do changes if the skill was not already on the clicked slot
                if (skillSet[index] != popupSkillSetDragItem.GetUuid())
                {
                    // If the dragged skill was already buy then delete it from the old slot position
                    if (skillSet.Contains(popupSkillSetDragItem.GetUuid()))
                    {
                        // Clears the skill's old slot, so a skill never sits in both slots.
                        int id = skillSet.IndexOf(popupSkillSetDragItem.GetUuid());
                        skillSet[id] = Config.Skills.uuids.None;
                    }

                    // Swap the skills
                    skillSet[index] = popupSkillSetDragItem.GetUuid();

                    // The list is changed in place before being written back and saved.
                    characterStorage.SetSkillSet(skillSet);
                    characterStorage.SaveStorage();

                    // The checks and the slot display are refreshed after the save, from the
                    // updated storage.
                    popupSkillSet.GetPopupSkillSetCharacter().RefreshSkillListCheck();
                    popupSkillSet.GetPopupSkillSetCharacter().SetSkillSet();
                }
            }
        }
    }

    #endregion
}
