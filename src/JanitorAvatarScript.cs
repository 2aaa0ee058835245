/*
 * Greys out the janitor avatar and shows or hides its speech bubble. The bubble text is looked up
 * as "Classroom:" plus the state name, for example Classroom:PlacementDone.
 */
using UnityEngine;

public class JanitorAvatarScript : MonoBehaviour
{
    public enum state
    {
        PlacementDone,
        SkillselectionDone
    }

    public GameObject speechBubble;
    public UISprite uiSprite;

    public void DeactivateAvatar()
    {
        uiSprite.color = Color.grey;
    }

    public void SetSpeachBubble(bool showing, state status)
    {
        speechBubble.SetActive(showing);

        if (showing)
        {
            UILabel label = speechBubble.GetComponentInChildren<UILabel>();
            label.text = Singleton<LanguageManager>.Instance.GetText("Classroom:" + status);
        }
    }
}
