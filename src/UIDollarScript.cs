using UnityEngine;
using DarkTonic.MasterAudio;

public class UIDollarScript : CCMonoBehaviour
{
	private UILabel dollar;
	
	private void Start ()
	{
		dollar = GetComponent<UILabel> ();
		
		// init
		UpdateDollarLabel (ProgressStorage.Instance.GetDollar ());
	}
	
	private void OnEnable ()
	{
		// Subscribed per enable, so a disabled label misses changes. Start refreshes the label
		// once, but only on first start.
		ProgressStorage.OnDollarChange += UpdateDollarLabel;
	}
	
	private void OnDisable ()
	{
		ProgressStorage.OnDollarChange -= UpdateDollarLabel;
	}
	
	/**
	 * If the dollar value of the ProgressStorage changes, the dollar label gets updated
	 */
	private void UpdateDollarLabel (int dollar)
	{
		this.dollar.text = Format.IntToNumber (dollar);
	}		
}
