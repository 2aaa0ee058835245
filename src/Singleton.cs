/*
 * Lazily finds and caches the one scene instance of T, throwing if there is none; each T has its
 * own static cache, which is cleared on application quit.
 */
using UnityEngine;

public class Singleton<T> : CCMonoBehaviour where T : CCMonoBehaviour {

	protected static T instance;
 
	public static T Instance {
		get {
			if (instance == null) {
				instance = (T) FindObjectOfType(typeof(T));
				
				if (instance == null) {
					throw new UnityException ("Couldn't find an instance of " + typeof (T));
				}
			}
			
			return instance;
		}
	}
	
	void OnApplicationQuit () {
		instance = null;
	}
}
