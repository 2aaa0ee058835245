/*
 * Drives one node of a skill upgrade tree in the research laboratory popup. The node stands for
 * skill level upgradeLevel + 1 and shows whether that level is already researched, buyable now,
 * short of skill points, or locked. Initialize loads the skill and character storages, then
 * Refresh sets the icon and the upgrade arrow. A click selects the node, which registers it with
 * the character panel and fills the description, status and cost texts. Upgrade spends points
 * through SkillStorage, saves both storages, refreshes the character panel and this node, then
 * updates achievements. Refresh, Select and Upgrade each repeat the same test on level,
 * upgradeability and skill points.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class PopupResearchLaboratorySkillUpgrade : CCMonoBehaviour
{
    //ref
    public UISprite icon;
    /// <summary>
    /// Anchor for the selection highlight; Select moves it onto this node by setting its container
    /// and copying this node's scale.
    /// </summary>
    public UIAnchor selected;
    public UISprite upgradeArrow;
    public UILabel description;
    public UILabel additionalText;
    public GameObject upgradeButton;
    public UILabel status;

    /// <summary>
    /// Zero-based index of this node, so every check uses upgradeLevel + 1. A value of 0 describes
    /// level 1, and that node turns dark once the skill reaches level 1.
    /// </summary>
    public int upgradeLevel;

    //storages
    protected Config.Skills.uuids skill;
    protected SkillStorage skillStorage;
    protected CharacterStorage characterStorage;

    protected PopupResearchLaboratorySkill popupResearchLaboratorySkill;


    public PopupResearchLaboratory popupResearchLaboratory;
    public PopupResearchLaboratoryCharacter popupResearchLaboratoryCharacter;
    public PopupResearchLaboratorySkillAnimator popupResearchLaboratorySkillAnimator;


    /// <summary>
    /// Assign popupResearchLaboratoryCharacter and popupResearchLaboratory before calling this,
    /// because it reads the character storage and Refresh reads the location storage. The list
    /// entry is optional and only Deselect uses it.
    /// </summary>
    public virtual void Initialize(Config.Skills.uuids skill, PopupResearchLaboratorySkill popupResearchLaboratorySkill = null)
    {
        this.skill = skill;
        skillStorage = StorageManager.Instance.GetSkillStorage(skill);
        characterStorage = popupResearchLaboratoryCharacter.GetCharacterStorage();
        this.popupResearchLaboratorySkill = popupResearchLaboratorySkill;

        Refresh();
    }

    public Config.Skills.uuids GetUuid()
    {
        return skill;
    }

    void OnClick()
    {
        // Clicks are ignored while the skill animator is playing, so the selection cannot change
        // in the middle of an animation.
        if (!popupResearchLaboratorySkillAnimator.IsInAnimation())
        {
            Select(true, false);
        }
    }

    public void Upgrade()
    {
        // since this method can be called multiple times when the player is spamming around,
        // first check if he can afford the upgrade at all to prevent forcing the game into instant skill 
        // initialization animation (which plays annoying upgrade sound) when player has too few skillpoints
        if (skillStorage.IsUpgradeable(characterStorage, popupResearchLaboratory.GetLocationStorage(), upgradeLevel + 1) &&
                characterStorage.GetSkillPoints() >= skillStorage.GetUpgradeCosts(upgradeLevel + 1))
        {
            AchievementManager.Instance.AddAchievementValue(Config.Achievements.uuids.CheatersClubResearched1Skills, 1);

            // Both storages are saved right after the upgrade and before any refresh, so the
            // character panel and this node read the new level and the remaining points.
            skillStorage.Upgrade(characterStorage);
            skillStorage.SaveStorage();
            characterStorage.SaveStorage();
            popupResearchLaboratoryCharacter.Refresh();

            // own refresh method
            Select(false, false);
            // check if all skills of char are researched
            if (CheckForAllSkillsResearched())
            {
                AchievementManager.Instance.SetBooleanAchievementValue(Config.Achievements.uuids.CheatersClubResearchedAllSkillsForAChar, true);
            }

            // check if all upgrades of skill are researched
            CheckForAllSkillUpgradesResearched();
        }
    }

    /// <summary>
    /// Returns false as soon as any skill in the list of a character that owns this skill is still
    /// at level 0. A skill listed for several characters is checked against each of those lists. If
    /// no character lists the skill, nothing is checked and the result is true.
    /// </summary>
    private bool CheckForAllSkillsResearched()
    {
        // get all skills of a character not the uppgrade
        foreach (KeyValuePair<Config.Character.uuids, System.Collections.Generic.List<Config.Skills.uuids>> entry in Config.Skills.character)
        {
            if (entry.Value.Contains(skillStorage.GetUuid()))
            {
                for (int j = 0; j < entry.Value.Count; j++)
                {
                    SkillStorage tempSkillStorage = StorageManager.Instance.GetSkillStorage(entry.Value[j]);
                    if (tempSkillStorage.GetLevel() < 1)
                    {
                        return false;
                    }
                }
            }
        }
        return true;
    }

    /// <summary>
    /// Sets the every-upgrade achievement when any skill in the owning character's list is at max
    /// level, not only this one; it only ever sets the flag to true.
    /// </summary>
    private void CheckForAllSkillUpgradesResearched()
    {
        // get all skills of a character not the uppgrade
        foreach (KeyValuePair<Config.Character.uuids, System.Collections.Generic.List<Config.Skills.uuids>> entry in Config.Skills.character)
        {
            // check if this character possesses the skill
            if (entry.Value.Contains(skillStorage.GetUuid()))
            {
                // cycle through the skills to see if one of them is fully upgraded
                for (int j = 0; j < entry.Value.Count; j++)
                {
                    SkillStorage tempSkillStorage = StorageManager.Instance.GetSkillStorage(entry.Value[j]);
                    if (tempSkillStorage.IsMaxLevel())
                    {
                        AchievementManager.Instance.SetBooleanAchievementValue(Config.Achievements.uuids.CheatersClubResearchedEveryUpgradeOfASkill, true);
                    }
                }
            }
        }
    }
    /// <summary>
    /// Shows the node dark once the skill already holds this level. Otherwise, if the level is
    /// upgradeable, it shows the arrow with the first sprite when points cover the cost and the
    /// second sprite when they don't. Locked levels stay light with no arrow.
    /// </summary>
    public virtual void Refresh()
    {
        string status = "Light";
        upgradeArrow.gameObject.SetActive(false);
        if (skillStorage.GetLevel() >= upgradeLevel + 1)
        {
            status = "Dark";
        }
        else if (skillStorage.IsUpgradeable(characterStorage, popupResearchLaboratory.GetLocationStorage(), upgradeLevel + 1))
        {
            upgradeArrow.gameObject.SetActive(true);
            if (characterStorage.GetSkillPoints() >= skillStorage.GetUpgradeCosts(upgradeLevel + 1))
            {
                upgradeArrow.spriteName = "PopupResearchLaboratoryUpgrade";
            }
            else
            {
                upgradeArrow.spriteName = "PopupResearchLaboratoryUpgrade2";
            }
        }

        // The sprite name joins the prefix, the skill enum name and Light or Dark. The size is the
        // atlas sprite size times the resolution scale, truncated, so a 100 px sprite at scale 1.5
        // becomes 150.
        icon.spriteName = "PopupResearchLaboratorySkill" + skill + status;
        icon.width = (int)(icon.GetAtlasSprite().width * AppManager.Instance.GetResolutionScale());
        icon.height = (int)(icon.GetAtlasSprite().height * AppManager.Instance.GetResolutionScale());
    }

    /// <summary>
    /// Repaints every text from the current storage state on each call, which is why Upgrade calls
    /// it after spending points.
    /// </summary>
    public virtual void Select(bool animate = false, bool instantSkillUpgradeInitialization = false)
    {
        popupResearchLaboratoryCharacter.SetActiveSkill(this);

        // Cleared first so that a cost line from a previously selected node does not linger; only
        // the affordable branch fills it again.
        additionalText.text = null;

        selected.container = gameObject;
        selected.gameObject.transform.localScale = transform.localScale;
        // The text key joins the skill name with the level number, e.g. level 2 of a skill looks
        // up Skills:<skill>2Description.
        description.text = LanguageManager.Instance.GetText("Skills:" + skill + (upgradeLevel + 1) + "Description");

        // By default the button is hidden and the status label shown; only the affordable case
        // swaps them.
        upgradeButton.SetActive(false);
        status.gameObject.SetActive(true);
        // if skill is research at least one step you only see your current level
        if (skillStorage.GetLevel() >= upgradeLevel + 1)
        {
            status.text = LanguageManager.Instance.GetTextReplace("UIPopupResearchLaboratory:CurrentSkillLevel", "{level}", "" + skillStorage.GetLevel());
        }
        // if skill can be researched right now you see the costs
        else if (skillStorage.IsUpgradeable(characterStorage, popupResearchLaboratory.GetLocationStorage(), upgradeLevel + 1))
        {
            // you need enough skillpoints
            if (characterStorage.GetSkillPoints() >= skillStorage.GetUpgradeCosts(upgradeLevel + 1))
            {
                additionalText.text = LanguageManager.Instance.GetTextReplace("UIPopupResearchLaboratory:UpgradeSkillPointRequirements", "{skillPoints}", "" + skillStorage.GetUpgradeCosts(upgradeLevel + 1));
                upgradeButton.SetActive(true);
                status.gameObject.SetActive(false);
            }
            // hint for more skillpoints
            else
            {
                status.text = LanguageManager.Instance.GetText("UIPopupResearchLaboratory:RequiresSkillPoints");
            }
        }
        else // you need to unlock something
        {
            // Only the lab-level branch reads this, and it expects the dictionary to hold a
            // ResearchLaboratoryLevel entry.
            Dictionary<Config.Skills.upgradeConditions, int> conditions = skillStorage.GetUpgradeConditions(upgradeLevel + 1);

            // level of previous skill
            if (skillStorage.GetLevel() == 0 && upgradeLevel > 0)
            {
                // A node past the first on a skill still at level 0 reports the skill itself as
                // missing, before any lab-level check.
                string skillName = LanguageManager.Instance.GetText("Skills:" + this.skill);
                status.text = LanguageManager.Instance.GetTextReplace("UIPopupResearchLaboratory:RequiresSkill", "{skill}", skillName);
            }
            // level of available research laboratory
            else if (conditions[Config.Skills.upgradeConditions.ResearchLaboratoryLevel] > popupResearchLaboratory.GetLocationStorage().GetLevel())
            {
                // Example: if the conditions ask for lab level 3 while the lab is at 2, the text
                // shows level 3.
                status.text = LanguageManager.Instance.GetTextReplace("UIPopupResearchLaboratory:RequiresConsoleUpgrade", "{level}", conditions[Config.Skills.upgradeConditions.ResearchLaboratoryLevel] + "");
            }
            // previous upgrade
            else
            {
                // In the remaining case the previous level of this skill is missing. upgradeLevel
                // equals that previous level number, so the node for level 3 asks for level 2.
                status.text = LanguageManager.Instance.GetTextReplace("UIPopupResearchLaboratory:RequiresSkillUpgrade", "{level}", "" + upgradeLevel);
            }
        }
    }

    public virtual void Deselect()
    {
        // Null when Initialize was called without a list entry; then there is no list name to
        // restyle.
        if (popupResearchLaboratorySkill != null)
        {
            popupResearchLaboratorySkill.ResetListNameStyle();
        }
    }
}
