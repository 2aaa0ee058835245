// Stand-in for the MasterAudio sound kit: the MasterAudio object a scene holds, with the static
// calls the scripts make (custom events, muting, stopping a sound, a group's pitch), and the sound
// groups with their variations. No sound is played: the calls are kept for tests to read.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace DarkTonic.MasterAudio
{
	public class MasterAudio : MonoBehaviour
	{
		/// <summary>Every custom event fired, in order.</summary>
		internal static readonly List<string> firedEvents = new List<string>();
		/// <summary>Every sound group stopped with StopAllOfSound, in order.</summary>
		internal static readonly List<string> stoppedSounds = new List<string>();
		/// <summary>The pitch last set on each sound group.</summary>
		internal static readonly Dictionary<string, float> groupPitches = new Dictionary<string, float>();
		internal static bool everythingMuted;
		internal static bool playlistsMuted;

		public static void FireCustomEvent(string customEventName) {
			firedEvents.Add(customEventName);
		}

		public static void MuteEverything() {
			everythingMuted = true;
		}

		public static void UnmuteEverything() {
			everythingMuted = false;
		}

		public static void MuteAllPlaylists() {
			playlistsMuted = true;
		}

		public static void UnmuteAllPlaylists() {
			playlistsMuted = false;
		}

		public static void StopAllOfSound(string soundGroupName) {
			stoppedSounds.Add(soundGroupName);
		}

		/// <summary>Sets the pitch of a sound group (all its variations, or the named one).</summary>
		public static void ChangeVariationPitch(string soundGroupName, bool changeAllVariations, string variationName, float pitch) {
			groupPitches[soundGroupName] = pitch;
		}

		/// <summary>Forgets all of the above, for a test that starts anew.</summary>
		internal static void Reset() {
			firedEvents.Clear();
			stoppedSounds.Clear();
			groupPitches.Clear();
			everythingMuted = false;
			playlistsMuted = false;
		}
	}

	/// <summary>A sound group; its variations are the SoundGroupVariation objects below it.</summary>
	public class MasterAudioGroup : MonoBehaviour
	{
		public List<SoundGroupVariation> groupVariations {
			get { return GetComponentsInChildren<SoundGroupVariation>().ToList(); }
		}
	}

	/// <summary>One sound of a group.</summary>
	public class SoundGroupVariation : MonoBehaviour
	{
		[SerializeField] private float mOriginalPitch = 1;

		/// <summary>The pitch the variation was set up with.</summary>
		public float OriginalPitch {
			get { return mOriginalPitch; }
			set { mOriginalPitch = value; }
		}
	}
}
