/*
 * Lists every Config.Resource.uuids name in the resource dropdown and preselects Batteries.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class PopupCheatsResourceList : CCMonoBehaviour
{



	private void Start()
	{
        UIPopupList popupList = base.GetComponent<UIPopupList>();
		List<string> resourceList = new List<string>();
		
        foreach (Config.Resource.uuids resource in (Config.Resource.uuids[])Enum.GetValues(typeof(Config.Resource.uuids)))
        {
            // Raw enum names are used because PopupCheats.Add1Resource parses the selected value
            // back into the enum.
            resourceList.Add(resource.ToString());
        }
		
		popupList.items = resourceList;
        popupList.value = Config.Resource.uuids.Batteries.ToString();
	}
}
