/*
 * Works as a teacher's hearing or view cone. While a detectable party member stays in the trigger,
 * Caught is called on it at the end of the frame, optionally after a per-character grace period
 * from ClassroomManager. The cone's sprite hides while the character is Distracted, except that a
 * view cone stays up when Signal is also set, and a hidden cone detects nothing. Information
 * packages and drones are caught the same way, each guarded by a flag so only one coroutine runs
 * at a time.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class DetectionScript : CCMonoBehaviour
{
	public enum Type
	{
		hear,
		view
	}
	
	public CharacterStatusScript characterStatusScript;
	public Color detectedColor;
	public UISprite visual;
	public Type type;
	public TeacherScript teacherScript;
	
	private bool distributionLinkDetected;
	private Color originalColor;
	private Dictionary<int, float> delayedDetection = new Dictionary<int, float>(); // <instanceId, releaseTime>
	private bool droneDetected;
	
	
	private void Start()
	{
		originalColor = visual.color;
	}
	
	
	/// <summary>
	/// Hiding the cone clears pending grace timers, so a character inside it starts a new full
	/// delay once the cone returns.
	/// </summary>
	private void Update()
	{
		if (!Singleton<GameManager>.Instance.IsPaused())
		{
			if (characterStatusScript.HasStatus(CharacterStatusScript.status.Distracted))
			{
				if (!characterStatusScript.HasStatus(CharacterStatusScript.status.Signal) || (characterStatusScript.HasStatus(CharacterStatusScript.status.Signal) && type == Type.hear))
				{
					if (visual.enabled)
					{
						visual.enabled = false;
						visual.color = originalColor;
						delayedDetection.Clear();
					}
				}
			}
			else if (!characterStatusScript.HasStatus(CharacterStatusScript.status.Distracted))
			{
				if (!visual.enabled)
					visual.enabled = true;
			}
		}
	}
	
	
	/// <summary>
	/// An unknown id is ignored by Remove; the color reverts only when no timers are left.
	/// </summary>
	private void RemoveFromDelayedDetectionDictionary(int instnaceId)
	{
		delayedDetection.Remove(instnaceId);
		
		if (delayedDetection.Count == 0)
			visual.color = originalColor;
	}
	
	
	/// <summary>
	/// Only the first entry sets the release time; later calls during the stay keep it but reapply
	/// detectedColor.
	/// </summary>
	private void AddToDelayedDetectionDictionary(int instnaceId)
	{
		if (!delayedDetection.ContainsKey(instnaceId))
			delayedDetection.Add(instnaceId, Singleton<TimeManager>.Instance.GetTime(true) + Singleton<ClassroomManager>.Instance.GetDelayedDetection());
		
		visual.color = detectedColor;
	}
	
	
	private void OnTriggerExit(Collider collider)
	{
		if (collider.tag == "PartyMemberCollider")
		{
			GameObject characterMainGameObject = collider.GetComponent<CharacterMainColliderScript>().character;
			RemoveFromDelayedDetectionDictionary(characterMainGameObject.GetInstanceID());
		}
	}
	
	
	private void OnTriggerStay(Collider collider)
	{
		if (!Singleton<GameManager>.Instance.IsPaused() && visual.enabled)
		{
			if (collider.tag == "PartyMemberCollider")
			{
				GameObject characterMainGameObject = collider.GetComponent<CharacterMainColliderScript>().character;
				CharacterMainController characterMainController = characterMainGameObject.GetComponent<CharacterMainController>();
				
				// With delay on, detectable characters are timed and undetectable ones lose their
				// timer, so the delay restarts when they become detectable again. Adding the entry
				// here ensures that the dictionary lookup below finds the key.
				if (Singleton<ClassroomManager>.Instance.IsDetectionDelayed() && characterMainController.IsDetectable())
					AddToDelayedDetectionDictionary(characterMainGameObject.GetInstanceID());
				else if (Singleton<ClassroomManager>.Instance.IsDetectionDelayed())
					RemoveFromDelayedDetectionDictionary(characterMainGameObject.GetInstanceID());
				
				if (characterMainController.IsDetectable())
				{
					// Example: with a 2 s delay and entry at time 5, the release time is 7, and
					// Caught starts on every stay from time 7 on.
					if (!Singleton<ClassroomManager>.Instance.IsDetectionDelayed() || (Singleton<ClassroomManager>.Instance.IsDetectionDelayed() && delayedDetection[characterMainGameObject.GetInstanceID()] <= Singleton<TimeManager>.Instance.GetTime(true)))
						StartCoroutine(Caught(characterMainController));
				}
			}
			
			if (!distributionLinkDetected && collider.tag == "InformationPackage" && !SkillDistributionLinkController.Instance.IsPaused())
			{
				distributionLinkDetected = true;
				StartCoroutine(CaughtDistributionLink());
			}
			
			if (!droneDetected && collider.tag == "Drone")
			{
				droneDetected = true;
				StartCoroutine(CaughtDrone(collider.gameObject));
			}
		}
	}
	
	
	private IEnumerator CaughtDistributionLink()
	{
		yield return new WaitForEndOfFrame();
		
		SkillDistributionLinkController.Instance.Caught();
		distributionLinkDetected = false;
	}
	
	
	private IEnumerator CaughtDrone(GameObject drone)
	{
		yield return new WaitForEndOfFrame();
		
		drone.GetComponent<DroneScript>().CaughtDrone();
		droneDetected = false;
	}
	
	
	/// <summary>
	/// Detectability is checked again after the wait because it may change within the frame. A
	/// punishing teacher skill receives the cheater first; then the character is caught and its
	/// timer removed.
	/// </summary>
	private IEnumerator Caught(CharacterMainController characterMainController)
	{
		yield return new WaitForEndOfFrame();
		
		if (characterMainController.IsDetectable())
		{
			if (teacherScript != null && teacherScript.GetSkillComponent() != null && teacherScript.GetSkillComponent().IsPunishingPupil())
				teacherScript.GetSkillComponent().CaughtCheater(characterMainController);
			
			characterMainController.Caught();
			RemoveFromDelayedDetectionDictionary(characterMainController.gameObject.GetInstanceID());
		}
	}
}
