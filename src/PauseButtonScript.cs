/*
 * Opens the pause popup on click, unless the classroom game is already over.
 */
using UnityEngine;

public class PauseButtonScript : CCMonoBehaviour
{
    void OnClick()
    {
        if (!Singleton<ClassroomManager>.Instance.IsGameOver())
        {
            Singleton<PopupManager>.Instance.OpenPause();
        }
    }
}
