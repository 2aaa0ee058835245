/*
 * Lowers the pitch of the object's audio sources, or of its MasterAudio group, in step with
 * Time.timeScale, scaled by timeScaleInfluenceFactor.
 */
using UnityEngine;
using DarkTonic.MasterAudio;

public class TimeScaleAudioPitchScript : CCMonoBehaviour
{						
	public bool pitchIsTimeScaleAffected = true;	
	public float timeScaleInfluenceFactor = 1.0f;

	private AudioSource[] audioSourceArray;
	private MasterAudioGroup masterAudioGroup;
	private float originalPitch;
	private float lastPitch;
	
	private void Awake ()
	{
		audioSourceArray = GetComponents<AudioSource> (); 
		if (audioSourceArray.Length > 0) {
			originalPitch = audioSourceArray [0].pitch;
		} else {
			masterAudioGroup = GetComponent<MasterAudioGroup> ();
			if (masterAudioGroup != null) {
				originalPitch = masterAudioGroup.groupVariations [0].OriginalPitch;
			}
		}
		lastPitch = originalPitch;
	}

	private void Update ()
	{
		if (pitchIsTimeScaleAffected) {
			// With original pitch 1, timeScale 0.5 and factor 1 the pitch is 0.5; factor 0.5 gives
			// 0.75; at timeScale 1 the original pitch returns.
			float pitch = originalPitch * (1.0f - (1.0f - Time.timeScale) * timeScaleInfluenceFactor);

			// Pitch is only pushed out when it changed since the last frame.
			if (lastPitch != pitch) {
				lastPitch = pitch;

				if (masterAudioGroup != null) {
					MasterAudio.ChangeVariationPitch (masterAudioGroup.name, true, null, pitch);
				}

				foreach (AudioSource audioSource in audioSourceArray) {
					audioSource.pitch = pitch;
				}
			}
		}
	}	
}
