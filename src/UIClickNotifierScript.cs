using UnityEngine;
using DarkTonic.MasterAudio;
using System.Collections.Generic;

/**
* UIClickNotifierScript areas are behind the UI (HUD) navigation and notify the
* different locations (minigames) when a click onto a free screen area was made.
* The HUD controls are still useable with a click.
*/
public class UIClickNotifierScript : UIWidget
{
	public List<EventDelegate> eventDelegateList = new List<EventDelegate> ();
	
	private void OnClick ()
	{
		EventDelegate.Execute (eventDelegateList);
	}

	/// <summary>
	/// Left empty on purpose: the base widget OnEnable would make this widget unclickable.
	/// </summary>
	protected override void OnEnable ()
	{
		// Necessary to overcome the speciality of UnityEngine.ScriptableObject.OnEnable setting
		// the widget class into a non clickable state (OnEnable() in the widget class).
	}
	
	/// <summary>
	/// Left empty so the base widget's disable logic does not run either.
	/// </summary>
	protected override void OnDisable ()
	{
	}
}
