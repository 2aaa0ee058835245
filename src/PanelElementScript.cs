/*
 * Holds an element's display duration and permanence flag, and toggles its visibility.
 */
using UnityEngine;

public class PanelElementScript : CCMonoBehaviour {
	public float timeToStay = 3f;
	public bool permanent = true;
	
    public void SetVisibleStatus(bool status)
    {
        gameObject.SetActive(status);
    }
	
}
