/*
 * Links a collider object back to its character, which DetectionScript reads on contact.
 */
using UnityEngine;

public class CharacterMainColliderScript : CCMonoBehaviour
{
	public GameObject character;
	public VisualEffectScript visualEffectScript;
}
