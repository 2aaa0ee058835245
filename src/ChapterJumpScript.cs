/*
 * Moves progress to the chapter after the stored one, then reloads tube mails and the progress
 * XML.
 */
using UnityEngine;

public class ChapterJumpScript : CCMonoBehaviour
{
	public void JumpToChapter()
	{
		Debug.Log("Jump");
		Singleton<ProgressManager>.Instance.GoToNextChapter(ProgressStorage.Instance.GetChapter() + 1);
		AppManager.Instance.InitializeTubeMails();
		Singleton<ProgressManager>.Instance.InitializeProgressXML();
	}
}
