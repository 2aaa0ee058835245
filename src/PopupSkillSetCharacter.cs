/*
 * Fills one character page of the skill popup from that character's storage: name, level,
 * experience ring, card, the two equipped skill slots and the full skill list. SetCharacter loads
 * the storage through the owning PopupSkillSet and must run first, because SetSkillSet,
 * SetSkillList, RefreshSkillListCheck and CheckForSkillPointAnimation all read the
 * characterStorage field it assigns. The skill-list UI lists are parallel, so one index addresses
 * the name, description, icons, level and check of the same row. Drag items and drop slots call
 * back in through ActivateSkillSlotContainer, DeactivateSkillSlotContainer, RefreshSkillListCheck
 * and SetSkillSet.
 */
using System.Collections.Generic;
using UnityEngine;

public class PopupSkillSetCharacter : CCMonoBehaviour
{

    #region UI elements

    public UILabel characterName;
    public UILabel characterLevel;
    public UILabel characterExperience;

    public UISprite characterExperienceCircle;
    public UISprite availableSkillPoint;
    public UISprite janitorBackgroundExtension;

    public GameObject janitorSkillExtension;

    public Color skillPointsNotAvailableColor;

    public UISprite characterCard;

    public List<UILabel> characterSkillName;
    public List<UISprite> characterSkillIcon;
    public List<UILabel> characterSkillLevel;
    public List<UILabel> characterSkillLevelLabel;
    public List<UISprite> characterSkillBackground;

    public List<UILabel> skillListName;
    public List<UILabel> skillListDescription;
    public List<UISprite> skillListIcon;
    public List<UISprite> skillListDragIcon;
    public List<UILabel> skillListLevel;
    public List<UILabel> skillListLevelLabel;
    public List<UISprite> skillListCheck;

    #endregion

    #region objects

    public PopupSkillSet popupSkillSet;

    #endregion

    #region variables

    /// <summary>
    /// Fill amount the experience ring has in the scene, read in Awake and used as the ring's empty
    /// point.
    /// </summary>
    private float characterExperienceCircleZeroValue;
    /// <summary>
    /// Editor color of the skill-point sprite, captured so it can be restored and compared against
    /// later.
    /// </summary>
    private Color skillPointsAvailableColor;

    #endregion

    #region objects

    private CharacterStorage characterStorage;

    private Animator skillPointAnimator;

    #endregion

    #region management lists

    /// <summary>
    /// Drag scripts in the same order as skillListDragIcon, so index i here matches row i of every
    /// other skill-list list.
    /// </summary>
    private List<PopupSkillSetDragItem> skillListDragItem = new List<PopupSkillSetDragItem>();

    #endregion


    #region methods

    private void Awake()
    {
        // Cache all PopupSkillSetDragItem scripts
        foreach (UISprite uiSprite in skillListDragIcon)
        {
            skillListDragItem.Add(uiSprite.GetComponent<PopupSkillSetDragItem>());
        }


        // Read before any SetCharacter call overwrites fillAmount, so the baseline stays the scene
        // value.
        characterExperienceCircleZeroValue = characterExperienceCircle.fillAmount;
        skillPointsAvailableColor = availableSkillPoint.color;

        skillPointAnimator = availableSkillPoint.GetComponent<Animator>();
    }

    /// <summary>
    ///     Set the correct character the popup can not only render the specific skillset. Data has to come from outside
    /// </summary>
    /// <param name="character">The character uuid</param>
    public void SetCharacter(Config.Character.uuids character)
    {
        // Get the CharacterStorage
        characterStorage = popupSkillSet.GetCharacterStorage(character);

        // Set name and level
        characterName.text = Singleton<LanguageManager>.Instance.GetText("Characters:" + character);
        characterLevel.text = characterStorage.GetLevel().ToString();

        // Ring fill scales experience into the span above the baseline: with a baseline of 0.2 and
        // 50 of 100 experience, fill = 0.2 + 0.8 * 0.5 = 0.6.
        characterExperience.text = characterStorage.GetExperience() + "/" + characterStorage.GetExperienceNextLevel();
        characterExperienceCircle.fillAmount = characterExperienceCircleZeroValue + (1 - characterExperienceCircleZeroValue) *
          ((float) characterStorage.GetExperience() / characterStorage.GetExperienceNextLevel());
        characterCard.spriteName = "Character" + character;

        // Check if it is the Janitor
        if (character == Config.Character.uuids.Janitor)
        {
            // The Janitor gets the extension background and skill area instead of the skill-point
            // sprite; other characters get the reverse.
            janitorBackgroundExtension.gameObject.SetActive(true);
            availableSkillPoint.gameObject.SetActive(false);
            janitorSkillExtension.SetActive(true);
        }
        else
        {
            janitorBackgroundExtension.gameObject.SetActive(false);
            availableSkillPoint.gameObject.SetActive(true);
            janitorSkillExtension.SetActive(false);
        }

        SetSkillSet();
        SetSkillList();

        // Skill Points
        if (characterStorage.GetSkillPoints() > 0)
        {
            availableSkillPoint.color = skillPointsAvailableColor;
        }
        else
        {
            availableSkillPoint.color = skillPointsNotAvailableColor;
        }
    }

    /// <summary>
    ///     Fill in the SkillSet of the character
    /// </summary>
    public void SetSkillSet()
    {
        // Only the first two equipped entries are drawn into slots 0 and 1; later entries still
        // advance the index but change nothing.
        int index = 0;

        foreach (Config.Skills.uuids entry in characterStorage.GetSkillSet())
        {
            if (index <= 1)
            {
                // Set Name and Icon
                characterSkillName[index].text = Singleton<LanguageManager>.Instance.GetText("Skills:" + entry);
                characterSkillIcon[index].spriteName = "Skill" + entry;

                // An empty slot keeps its name and icon lookups but hides the level label and its
                // caption.
                if (entry != Config.Skills.uuids.None)
                {
                    SkillStorage skillStorage = Singleton<StorageManager>.Instance.GetSkillStorage(entry);

                    characterSkillLevel[index].gameObject.SetActive(true);
                    characterSkillLevelLabel[index].gameObject.SetActive(true);
                    characterSkillLevel[index].text = skillStorage.GetLevel().ToString();
                }
                else
                {
                    characterSkillLevel[index].gameObject.SetActive(false);
                    characterSkillLevelLabel[index].gameObject.SetActive(false);
                }
            }

            index++;
        }
    }

    /// <summary>
    ///     Fill in the complete SkillList of the character
    /// </summary>
    private void SetSkillList()
    {
        int index = 0;

        // The Janitor's rows start at 4, then wrap to 0, 1, 2 and so on; other characters start at
        // 0. After row 4 the index always wraps to 0.
        if (characterStorage.GetUuid() == Config.Character.uuids.Janitor)
        {
            index = 4;
        }

        foreach (Config.Skills.uuids entry in Config.Skills.character[characterStorage.GetUuid()])
        {
            SkillStorage skillStorage = Singleton<StorageManager>.Instance.GetSkillStorage(entry);

            Config.Skills.uuids skillUuid = entry;

            // The check mark follows the real skill even when the row is later shown as None.
            if (characterStorage.GetSkillSet().Contains(entry))
            {
                skillListCheck[index].gameObject.SetActive(true);
            }
            else
            {
                skillListCheck[index].gameObject.SetActive(false);
            }

            // A level 0 skill is shown as None: its level labels are hidden, name, description and
            // icons use the None keys, and its drag item gets None and is no longer draggable.
            if (skillStorage.GetLevel() == 0)
            {
                skillListLevel[index].gameObject.SetActive(false);
                skillListLevelLabel[index].gameObject.SetActive(false);

                skillUuid = Config.Skills.uuids.None;
            }
            else
            {
                skillListLevel[index].gameObject.SetActive(true);
                skillListLevelLabel[index].gameObject.SetActive(true);
            }

            // Set the information about the skills
            skillListName[index].text = Singleton<LanguageManager>.Instance.GetText("Skills:" + skillUuid);
            skillListDescription[index].text = Singleton<LanguageManager>.Instance.GetText("Skills:" + skillUuid + "1Description");

            // Set the icons
            skillListIcon[index].spriteName = "Skill" + skillUuid;
            skillListDragIcon[index].spriteName = "Skill" + skillUuid;

            skillListLevel[index].text = skillStorage.GetLevel().ToString();

            // Cache the skill on the DragItem
            skillListDragItem[index].SetSkill(skillUuid);

            if (index == 4)
            {
                index = 0;
            }
            else
            {
                index++;
            }
        }
    }

    /// <summary>
    ///     Return the CharacterStorage
    /// </summary>
    public CharacterStorage GetCharacterStorage()
    {
        return characterStorage;
    }

    /// <summary>
    ///     Sending the popup to the chart lab
    /// </summary>
    public void SkillPointsAvailableClicked()
    {
        if (availableSkillPoint.color == skillPointsAvailableColor)
        {
            // Close the current popup without animation
            Singleton<PopupManager>.Instance.Close(true);

            // Open the research laboratory
            SafeInvoke("OpenResearchLaboratory", 0.7f);
        }
    }

    private void OpenResearchLaboratory()
    {
        Singleton<PopupManager>.Instance.OpenResearchLaboratory(characterStorage.GetUuid());
    }

    /// <summary>
    ///     Refresh the SkillList for the check label
    /// </summary>
    public void RefreshSkillListCheck()
    {
        // Uses the same index walk as SetSkillList so the check marks land on the same rows.
        int index = 0;

        if (characterStorage.GetUuid() == Config.Character.uuids.Janitor)
        {
            index = 4;
        }

        foreach (Config.Skills.uuids entry in Config.Skills.character[characterStorage.GetUuid()])
        {
            if (characterStorage.GetSkillSet().Contains(entry))
            {
                skillListCheck[index].gameObject.SetActive(true);
            }
            else
            {
                skillListCheck[index].gameObject.SetActive(false);
            }

            if (index == 4)
            {
                index = 0;
            }
            else
            {
                index++;
            }
        }
    }

    /// <summary>
    /// Tints both equipped-slot backgrounds while a skill is being dragged;
    /// DeactivateSkillSlotContainer sets them back to white.
    /// </summary>
    public void ActivateSkillSlotContainer()
    {
        foreach (UISprite background in characterSkillBackground)
        {
            background.color = new Color(1f, 1f, 0.65f);
        }
    }

    public void DeactivateSkillSlotContainer()
    {
        foreach (UISprite background in characterSkillBackground)
        {
            background.color = new Color(1, 1, 1);
        }
    }

    /// <summary>
    ///     Toggle the available skill point gui element
    /// </summary>
    public void CheckForSkillPointAnimation()
    {
        // Does nothing without skill points; otherwise fires the "skillpoint" trigger, looking the
        // Animator up again if the cached one is null.
        if (characterStorage.GetSkillPoints() > 0)
        {
            if (skillPointAnimator == null)
            {
                skillPointAnimator = availableSkillPoint.GetComponent<Animator>();
            }

            skillPointAnimator.SetTrigger("skillpoint");
        }
    }

    #endregion
}
