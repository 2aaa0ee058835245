/*
 * Keeps a list of status flags for a character, tints its UITexture for statuses that have a
 * color, and raises OnStatusAdd and OnStatusRemove for listeners. The texture comes from this
 * object or, if there is none, from its AnimationScript, and its starting color is stored so it
 * can be restored.
 */
using UnityEngine;
using System.Collections.Generic;

public class CharacterStatusScript : CCMonoBehaviour
{
	private UITexture uiTexture;
	private Color originalColor;
	/// <summary>
	/// Only Distracted and Timer are given colors; other statuses are tracked without a tint.
	/// </summary>
	private Dictionary<status, Color> colorDictionary;
	private List<status> statusList;
	
	private Color distractedColor = new Color(1f, 0.66f, 0.66f);
	private Color timerColor = new Color(0.6f, 1f, 0.6f);
	
	public delegate void StatusAdd(status status);
	public event StatusAdd OnStatusAdd;
	public delegate void StatusRemove(status status);
	public event StatusRemove OnStatusRemove;
	
	
	public enum status
	{
		Distracted,
		Highlighted,
		DistributionMember,
		Timer,
		Signal,
		CopyTarget,
		Unavailable,
		None
	}
	
	
	private void Awake()
	{
		statusList = new List<status>();
		uiTexture = GetComponent<UITexture>();
		
		if (uiTexture == null)
		{
			uiTexture = GetComponent<AnimationScript>().uiTextureComponent;
			originalColor = GetComponent<AnimationScript>().uiTextureComponent.color;
		}
		else
		{
			originalColor = uiTexture.color;
		}
		
		colorDictionary = new Dictionary<status, Color>
		{
			{ status.Distracted, distractedColor },
			{ status.Timer, timerColor }
		};
	}
	
	
	/// <summary>
	/// Plays the denied sound when a non-party character is tapped while a character is waiting to
	/// be placed.
	/// </summary>
	void OnClick()
	{
		if (Singleton<TouchStateManager>.Instance.IsCurrentState(TouchStateManager.states.CheaterPlacement) && Singleton<PlaceManager>.Instance.GetCharacterToPlace() != null && !CompareTag("PartyMember"))
		{
			MasterAudio.FireCustomEvent("Denied");
		}
	}
	
	
	/// <summary>
	/// A duplicate is not listed twice, but OnStatusAdd fires on every call, duplicates included.
	/// Outside the tutorial the tint always applies; inside it, only at the listed steps.
	/// </summary>
	public void AddStatus(status status)
	{
		if (!statusList.Contains(status))
		{
			statusList.Add(status);
			
			if (colorDictionary.ContainsKey(status))
			{
				if (!Singleton<TutorialManager>.Instance.IsInTutorial() || 
				    (Singleton<TutorialManager>.Instance.IsInTutorial() && Singleton<TutorialManager>.Instance.IsStep("1_12_3")) || 
				    (Singleton<TutorialManager>.Instance.IsInTutorial() && Singleton<TutorialManager>.Instance.IsStep("2_1_1")) || 
				    (Singleton<TutorialManager>.Instance.IsInTutorial() && Singleton<TutorialManager>.Instance.IsStep("3_1_1")) || 
				    (Singleton<TutorialManager>.Instance.IsInTutorial() && Singleton<TutorialManager>.Instance.IsStep("4_1_1")) || 
				    (Singleton<TutorialManager>.Instance.IsInTutorial() && Singleton<TutorialManager>.Instance.IsStep("5_1_1")))
				{
					uiTexture.color = colorDictionary[status];
				}
			}
		}
		
		if (OnStatusAdd != null)
			OnStatusAdd(status);
	}
	
	
	/// <summary>
	/// The new tint depends on the last entry before removal: removing Distracted restores the
	/// original color, and removing another status applies the last entry's color if it has one.
	/// Example: removing Timer from [Distracted, Timer, Highlighted] leaves the tint unchanged,
	/// since Highlighted has no color. OnStatusRemove fires only for a status that was present.
	/// </summary>
	public void RemoveStatus(status status)
	{
		if (statusList.Contains(status))
		{
			if (statusList.Count > 0)
			{
				int index = statusList.Count - 1;
				status lastEntry_status = statusList[index];
				
				if (colorDictionary.ContainsKey(lastEntry_status) && status != CharacterStatusScript.status.Distracted)
					uiTexture.color = colorDictionary[lastEntry_status];
				else if (status == CharacterStatusScript.status.Distracted)
					uiTexture.color = originalColor;
			}
			else
			{
				uiTexture.color = originalColor;
			}
			
			statusList.Remove(status);
			
			if (OnStatusRemove != null)
				OnStatusRemove(status);
		}
	}
	
	
	public bool HasStatus(status status)
	{
		return statusList.Contains(status);
	}
}
