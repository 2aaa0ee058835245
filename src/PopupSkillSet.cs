using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Character skill popup that slides between characters using two panels: one is shown while the
/// other waits off screen to be filled and slid in.
/// </summary>
public class PopupSkillSet : CCMonoBehaviour, IPopupController
{

    #region objects

    public PopupSkillSetCharacter popupSkillSetCharacter;

    #endregion

    #region variables

    // Popup navigation
    private int navigationIndex;

    /// <summary>
    /// Index into popupSkillSetCharacterList: 0 is the scene panel, 1 the cloned alternative. It is
    /// never reset, so the popup reopens on whichever panel was last active.
    /// </summary>
    private int activePopupSkillSetCharacter;

    private bool isInAnimation;

    #endregion

    #region lists and dictionaries

    /// <summary>
    /// Keys are taken from Config.Character.startSkill in Awake, so only characters listed there
    /// can be shown or looked up.
    /// </summary>
    private Dictionary<Config.Character.uuids, CharacterStorage> characterStorageDictionary =
        new Dictionary<Config.Character.uuids, CharacterStorage>();

    // Manage the navigation system
    private Dictionary<Config.Character.uuids, int> characterToNavigationIndex = new Dictionary<Config.Character.uuids, int>();
    /// <summary>
    /// Inverse of characterToNavigationIndex; indexes run 0..Count-1 in the enumeration order of
    /// startSkill.
    /// </summary>
    private Dictionary<int, Config.Character.uuids> navigationIndexToCharacter = new Dictionary<int, Config.Character.uuids>();

    #endregion

    #region variables

    // Target vectors
    Vector3 positionInside = new Vector3(0, 0, 0);
    /// <summary>
    /// The outside positions must be wider than the panel, or the panel still in view would not
    /// fully leave the screen.
    /// </summary>
    Vector3 positionOutsideLeft = new Vector3(-1250, 0, 0);
    Vector3 positionOutsideRight = new Vector3(1250, 0, 0);

    // Translation vectors
    Vector3 translateVectorForward = new Vector3(10, 0, 0);
    /// <summary>
    /// Step per frame, scaled by delta time in HandleAnimation, so the slide speed is 10 units
    /// times the delta value from TimeManager.
    /// </summary>
    Vector3 translateVectorBackward = new Vector3(-10, 0, 0);

    // Determine the animation direction
    private bool animateForward = true;

    #endregion

    #region management lists

    // List save the actual to popup characters
    List<PopupSkillSetCharacter> popupSkillSetCharacterList = new List<PopupSkillSetCharacter>();

    /// <summary>
    /// Cloned from popupSkillSetCharacter in Awake; it is never assigned in the inspector.
    /// </summary>
    private PopupSkillSetCharacter popupSkillSetCharacterAlternative;

    #endregion

    #region methods

    /// <summary>
    /// Builds the character caches and navigation maps, then clones the panel. The clone has to
    /// exist before Initialize indexes the list.
    /// </summary>
    private void Awake()
    {
        // Navigation index follows dictionary order, so the order of entries in startSkill sets
        // the browsing order.
        int index = 0;

        foreach (KeyValuePair<Config.Character.uuids, Config.Skills.uuids> entry in Config.Character.startSkill)
        {
            // Cache the CharacterStorage objects
            characterStorageDictionary.Add(entry.Key, Singleton<StorageManager>.Instance.GetCharacterStorage(entry.Key));

            // Build the navigation dictionary
            characterToNavigationIndex.Add(entry.Key, index);
            navigationIndexToCharacter.Add(index, entry.Key);
            index++;
        }

        // Instantiate the Alternative PopupSkillSet
        GameObject popupSkillSetCharacterGameObject = Instantiate(popupSkillSetCharacter.gameObject) as GameObject;
        // The clone takes the same component values as the original, including its popupSkillSet
        // reference.
        popupSkillSetCharacterAlternative = popupSkillSetCharacterGameObject.GetComponent<PopupSkillSetCharacter>();
        // Setting the parent before the local position and scale makes both relative to this
        // popup, the same frame as the original.
        popupSkillSetCharacterAlternative.transform.parent = transform;
        popupSkillSetCharacterAlternative.transform.localPosition = positionOutsideRight;
        popupSkillSetCharacterAlternative.name = popupSkillSetCharacter.name + "Alternative";

        // Copied because assigning parent keeps world scale, which would change the local scale
        // under a scaled parent.
        popupSkillSetCharacterAlternative.transform.localScale = popupSkillSetCharacter.transform.localScale;

        // Enable both SkillSet scripts
        popupSkillSetCharacter.gameObject.SetActive(true);
        // Both panels start active, so Awake on each clone runs before the first SetCharacter
        // call.
        popupSkillSetCharacterAlternative.gameObject.SetActive(true);

        // Prepare the PopupSkillSetList for a better management
        popupSkillSetCharacterList.Add(popupSkillSetCharacter);
        popupSkillSetCharacterList.Add(popupSkillSetCharacterAlternative);
    }

    // Update is called once per frame
    void Update()
    {
        // Check for animation
        HandleAnimation();
    }


    /// <summary>
    ///     Initialize the SkillSet popup
    /// </summary>
    /// <param name="uuid">Switch to this character</param>
    public void Initialize(Config.Character.uuids uuid)
    {
        // Throws KeyNotFoundException if uuid is not a key of startSkill.
        gameObject.SetActive(true);

        // Get the navigation index
        navigationIndex = characterToNavigationIndex[uuid];

        // Set the skillset for the character
        popupSkillSetCharacterList[activePopupSkillSetCharacter].SetCharacter(navigationIndexToCharacter[navigationIndex]);

        // Needs characterStorage to be set, so it must come after SetCharacter.
        popupSkillSetCharacterList[activePopupSkillSetCharacter].CheckForSkillPointAnimation();
    }

    // Animation handling (sliding in, sliding out)
    private void HandleAnimation()
    {
        // Check for animation
        if (isInAnimation)
        {
            // The one popup that slides out
            int inactivePopupSkillSetCharacter = activePopupSkillSetCharacter == 1 ? 0 : 1;

            // Check out the navigation index
            Vector3 diff = popupSkillSetCharacterList[activePopupSkillSetCharacter].transform.localPosition - positionInside;
            // Signed distance of the incoming panel from the centre. For a forward slide it starts
            // at -1250 and rises toward 0.
            float xDiff = diff.x;

            // Check for the navigation direction and set the translation vector
            Vector3 translateVector;
            if (animateForward)
            {
                translateVector = translateVectorForward;
                // Negated so that the stop test xDiff <= 0 works in both directions. For example,
                // -1250 becomes 1250 and falls toward 0 as the panel moves right.
                xDiff *= -1;
            }
            else
            {
                translateVector = translateVectorBackward;
            }

            // Translate both popups at once
            popupSkillSetCharacterList[activePopupSkillSetCharacter].transform.Translate(translateVector *
                                                                                         Singleton<TimeManager>.Instance.
                                                                                             GetDeltaTime(false));
            // Both panels move by the same vector, so the outgoing one leaves at the rate the
            // incoming one enters.
            popupSkillSetCharacterList[inactivePopupSkillSetCharacter].transform.Translate(translateVector *
              Singleton<TimeManager>.Instance.
                  GetDeltaTime(false));

            // After translation check if the old popup is outside of view
            if (xDiff <= 0)
            {
                // xDiff is measured before this frame's translate, so the stop can come one step
                // late; the snap below corrects that overshoot.
                isInAnimation = false;

                // Don't overdo the translation
                popupSkillSetCharacterList[activePopupSkillSetCharacter].transform.localPosition = positionInside;

                // Disable the old one
                if (animateForward)
                {
                    // A forward slide pushes the old panel out to the right, so it is parked on
                    // the right.
                    popupSkillSetCharacterList[inactivePopupSkillSetCharacter].transform.localPosition = positionOutsideRight;
                }
                else
                {
                    popupSkillSetCharacterList[inactivePopupSkillSetCharacter].transform.localPosition = positionOutsideLeft;
                }

                // Hidden so that only the centred panel takes input until the next slide.
                popupSkillSetCharacterList[inactivePopupSkillSetCharacter].gameObject.SetActive(false);
            }
        }
    }


    /// <summary>
    ///     Switch to the old popup and reset it, also check for navigation direction
    /// </summary>
    /// <param name="animateForward">Animate forward or backwards</param>
    private void SetCharacter(bool animateForward = true)
    {
        // Set active PopupSkillSet
        activePopupSkillSetCharacter = activePopupSkillSetCharacter == 1 ? 0 : 1;

        // Refrseh the UI content
        popupSkillSetCharacterList[activePopupSkillSetCharacter].SetCharacter(navigationIndexToCharacter[navigationIndex]);

        // Set this one outside according to the animation direction
        if (animateForward)
        {
            // A forward slide enters from the left and moves right, matching
            // translateVectorForward.
            popupSkillSetCharacterList[activePopupSkillSetCharacter].gameObject.transform.localPosition = positionOutsideLeft;
        }
        else
        {
            popupSkillSetCharacterList[activePopupSkillSetCharacter].gameObject.transform.localPosition = positionOutsideRight;
        }

        // Enable it
        popupSkillSetCharacterList[activePopupSkillSetCharacter].gameObject.SetActive(true);

        // Triggers the skill point hint for the incoming panel only.
        popupSkillSetCharacterList[activePopupSkillSetCharacter].CheckForSkillPointAnimation();

        // Trigger animation
        isInAnimation = true;

        // Set the animation direction
        this.animateForward = animateForward;
    }

    /// <summary>
    ///     Return the actual PopupSkillSetCharacter
    /// </summary>
    public PopupSkillSetCharacter GetPopupSkillSetCharacter()
    {
        // Must match activePopupSkillSetCharacter, because drag and drop acts on the panel this
        // returns.
        return activePopupSkillSetCharacter == 1 ? popupSkillSetCharacterAlternative : popupSkillSetCharacter;
    }

    /// <summary>
    ///     Return the cached CharacterStorage Dictionary
    /// </summary>
    public CharacterStorage GetCharacterStorage(Config.Character.uuids character)
    {
        // Throws for characters that are not listed in startSkill.
        return characterStorageDictionary[character];
    }

    #endregion

    #region navigation methods

    /// <summary>
    /// Ignored while a slide runs, so a panel is never refilled mid-slide. Wraps from the last
    /// index back to 0.
    /// </summary>
    public void NavigateNext()
    {
        if (!isInAnimation)
        {
            navigationIndex++;

            // Count is the number of characters; for example, with 3 characters, index 3 wraps to
            // 0.
            if (navigationIndex > characterToNavigationIndex.Count - 1)
            {
                navigationIndex = 0;
            }

            SetCharacter();
        }
    }

    /// <summary>
    /// Ignored while a slide runs. Wraps from 0 to the last index.
    /// </summary>
    public void NavigatePrevious()
    {
        if (!isInAnimation)
        {
            navigationIndex--;

            if (navigationIndex < 0)
            {
                navigationIndex = characterToNavigationIndex.Count - 1;
            }

            SetCharacter(false);
        }
    }

    #endregion

    #region reset and close section

    /// <summary>
    ///     Reset the popup
    /// </summary>
    public void Reset()
    {
        // Only hides the popup. The active panel and navigation index are kept.
        gameObject.SetActive(false);
    }

    /// <summary>
    ///     Close the popup
    /// </summary>
    public void Close()
    {
    }

    #endregion
}
