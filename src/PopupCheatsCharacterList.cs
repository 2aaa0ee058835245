/*
 * Fills the character dropdown with every Config.Character.uuids name except Jock, in enum order,
 * and preselects Cheerleader.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class PopupCheatsCharacterList : CCMonoBehaviour
{



	private void Start()
	{
        UIPopupList popupList = base.GetComponent<UIPopupList>();
		List<string> characterList = new List<string>();
		
        foreach (Config.Character.uuids character in (Config.Character.uuids[])Enum.GetValues(typeof(Config.Character.uuids)))
        {
            if (character != Config.Character.uuids.Jock)   // Jock isn't usable
            {
                // Entries must stay exact enum names, because PopupCheats.Add1SkillPoint parses
                // the selected value back into Config.Character.uuids.
                characterList.Add(character.ToString());
            }
        }
		
		popupList.items = characterList;
        popupList.value = Config.Character.uuids.Cheerleader.ToString();
	}
}
