/*
 * Shows a main label and a sub-label for four seconds of TimeManager time; either setter restarts
 * the shared deadline, and Update hides both labels together once it passes.
 */
using UnityEngine;

public class LabelMessage : Singleton<LabelMessage> {

	public UILabel label;

	public UILabel subLabel;

	private bool checkForShowing = false;

	private float endOfDelay;

	void Update(){
		if(checkForShowing){
			if(endOfDelay < Singleton<TimeManager>.Instance.GetTime(false)){
				checkForShowing = false;

				// Both labels are hidden even if only one of them was shown.
				label.gameObject.SetActive(false);
				subLabel.gameObject.SetActive(false);
			}
		}
	}

	public void SetLabelText(string value){
		label.text = value;
		label.gameObject.SetActive(true);
		checkForShowing = true;
		endOfDelay = Singleton<TimeManager>.Instance.GetTime(false) + 4f;
	}

	public void SetSubLabelText(string value){
		subLabel.text = value;
		subLabel.gameObject.SetActive(true);
		checkForShowing = true;
		endOfDelay = Singleton<TimeManager>.Instance.GetTime(false) + 4f;
	}
}
