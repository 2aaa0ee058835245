/*
 * Keeps its game object alive across scene loads.
 */
using UnityEngine;

public class PermanentScript : CCMonoBehaviour
{
	private void Awake()
	{
		UnityEngine.Object.DontDestroyOnLoad(base.gameObject);
	}
}
