/*
 * Shows this popup on Initialize and hides it on Reset. Close does nothing.
 */
using UnityEngine;

public class PopupClubRules : CCMonoBehaviour, IPopupController
{



	public void Initialize()
	{
        base.gameObject.SetActive(true);
	}

	public void Reset()
	{
        this.gameObject.SetActive(false);
	}

    public void Close(){}
}
