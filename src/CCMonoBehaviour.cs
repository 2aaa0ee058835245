/*
 * Base component for the effect and skill scripts: it caches its GameObject and Transform, and
 * runs named methods after a delay measured on TimeManager's clock rather than Unity's own timer.
 * SafeInvoke stores each call under its due time and subscribes OnTimeStep to TimeManager's static
 * time-step event; OnTimeStep fires the due methods and unsubscribes once nothing is pending.
 */
using UnityEngine;
using System.Collections.Generic;

public class CCMonoBehaviour : MonoBehaviour {
	private bool listenOnTimeStepEvent = false;
	private Dictionary<float, string> invokedMethodDictionary = new Dictionary<float, string>();
	private GameObject _cachedGameObject;
	private Transform _cachedTransform;
	
	public GameObject cachedGameObject	{
		get {
			// Unity makes a destroyed component compare equal to null, so a destroyed one returns
			// whatever was cached instead of querying it.
			if (_cachedGameObject == null && this != null)
			{
				_cachedGameObject = gameObject;
			}
			return _cachedGameObject;
		}
	}
	
	public Transform cachedTransform {
		get {
			if (_cachedTransform == null && this != null)
			{
				_cachedTransform = transform;
			}
			return _cachedTransform;
		}
	}
	
	public void SafeInvoke(string methodName, float delay) {
		// Keys must be unique. At time 5 with delay 2 the key is 7; a second call at the same
		// moment finds 7 taken and retries with delay 2.0001, giving key 7.0001.
		if (!invokedMethodDictionary.ContainsKey(Singleton<TimeManager>.Instance.GetTime(false) + delay)) {
			invokedMethodDictionary.Add(Singleton<TimeManager>.Instance.GetTime(false) + delay, methodName);
		} else {
			SafeInvoke(methodName, delay + 0.0001f);
		}
		
		if (!listenOnTimeStepEvent) {
			listenOnTimeStepEvent = true;
			TimeManager.OnTimeStep += OnTimeStep;
		}
	}
	
	/// <summary>
	/// Clears every pending method, not just one.
	/// </summary>
	public void SafeCancelInvoke() {
		invokedMethodDictionary.Clear();
		
		if (listenOnTimeStepEvent) {
			listenOnTimeStepEvent = false;
			TimeManager.OnTimeStep -= OnTimeStep;
		}
	}
	
	private void OnTimeStep(float time) {
		List<float> methodsToRemove = new List<float>();
		foreach(KeyValuePair<float, string> keyValue in invokedMethodDictionary) {
			if (keyValue.Key <= time) {
				methodsToRemove.Add(keyValue.Key);
				if (this != null) {
					Invoke(keyValue.Value, 0);
				}
			}
		}
		
		// Due keys are removed only after the loop because a Dictionary can't be changed while it
		// is being enumerated.
		foreach(float key in methodsToRemove) {
			invokedMethodDictionary.Remove(key);
		}
		
		if (invokedMethodDictionary.Count == 0) {
			SafeCancelInvoke();
		}
	}
}
