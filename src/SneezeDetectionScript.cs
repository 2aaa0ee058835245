/*
 * Trigger area of the sneeze skill that distracts each collider whose tag the controller accepts,
 * for the controller's duration. The check runs in a coroutine after end of frame. A distracted
 * collider's instance ID is recorded so it is hit at most once until Reset clears the record.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class SneezeDetectionScript : CCMonoBehaviour
{
	private SkillSneezeController skillSneezeController;
	
	private List<int> detected = new List<int>();
	
	public UISprite visual;
	
	public void SetSkillSneezeController(SkillSneezeController skillSneezeController)
	{
		this.skillSneezeController = skillSneezeController;
	}
	
	void OnTriggerEnter(Collider collider)
	{
		if(skillSneezeController.IsValidTargetTag(collider.tag) && !detected.Contains(collider.GetInstanceID()))
		{
			StartCoroutine(ExecuteDistraction(collider));
		}
	}
	
	private IEnumerator ExecuteDistraction(Collider collider)
	{
		yield return new WaitForEndOfFrame();
		
		TeacherScript script = collider.GetComponent<CharacterMainColliderScript>().character.GetComponent<TeacherScript>();
		
		// This reduces to: no TeacherScript, or no skill component, or a skill component that is
		// not undistractable.
		if(script == null || (script != null && script.GetSkillComponent() != null && !script.GetSkillComponent().IsUnDistractable())
		|| (script != null && script.GetSkillComponent() == null))
		{
			// Undistractable teachers are not recorded, so they are checked again on every later
			// entry.
			detected.Add(collider.GetInstanceID());
			collider.gameObject.GetComponent<CharacterMainColliderScript>().visualEffectScript.Distract(skillSneezeController.GetDistractionDuration(), "hit");
		}
	}
	
	public void Reset()
	{
		detected.Clear();
	}
}
