using UnityEngine;

/// <summary>
/// Closes all popups if the user clicks on the popup background.
/// </summary>
public class PopupBackgroundClickArea : CCMonoBehaviour 
{



	private void OnClick()
	{
        
        // Closing needs all three: the popup allows it, a popup is open, and no tutorial is
        // running, so a tap cannot skip a tutorial step.
        if(Singleton<PopupManager>.Instance.IsCloseable() && Singleton<PopupManager>.Instance.IsOpen() && !Singleton<TutorialManager>.Instance.IsInTutorial()) 
        {
            Singleton<PopupManager>.Instance.Close(true);
        }
        
	}
    

}
