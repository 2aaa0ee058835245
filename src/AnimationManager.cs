/*
 * Holds lookup tables for animations, keyed first by an animation identifier and then by an
 * animation key or a collider preset name. The tables cover file names, frame data, collider
 * boxes, looping and flipping. Each table is filled once per identifier through a Set method and
 * read through the matching Get method, which returns a fallback value instead of throwing when
 * either key is missing. The file table does double duty: its inner attribute map supplies both
 * the file name and the collider preset name, and that preset name is the key GetColliderData
 * expects.
 */
using UnityEngine;
using System.Collections.Generic;

public class AnimationManager : Singleton<AnimationManager> {
	/// <summary>
	/// Identifier, then animation key, then an attribute map; the getters read its "file" and
	/// "colliderPreset" entries.
	/// </summary>
	private Dictionary<string, Dictionary<string, Dictionary<string, string>>> animationFiles = new Dictionary<string, Dictionary<string, Dictionary<string, string>>>();
	private Dictionary<string, Dictionary<string, Dictionary<string, int>>> animationFrameData = new Dictionary<string, Dictionary<string, Dictionary<string, int>>>();
	/// <summary>
	/// Keyed by collider preset name at the second level, not by animation key.
	/// </summary>
	private Dictionary<string, Dictionary<string, Dictionary<string, int>>> colliderData = new Dictionary<string, Dictionary<string, Dictionary<string, int>>>();
	private Dictionary<string, Dictionary<string, bool>> loopData = new Dictionary<string, Dictionary<string, bool>>();
	private Dictionary<string, Dictionary<string, bool>> flipData = new Dictionary<string, Dictionary<string, bool>>();

	protected AnimationManager() {}

	/// <summary>
	/// As in every Set method here, only the first registration per identifier is kept, and the
	/// passed dictionary is stored by reference. Later calls with the same identifier are silently
	/// ignored.
	/// </summary>
	public void SetAnimationFrameData(string animationIdentifier, Dictionary<string, Dictionary<string, int>> animationFrameData) {
		if (!this.animationFrameData.ContainsKey(animationIdentifier)) {
			this.animationFrameData.Add(animationIdentifier, animationFrameData);
		}
	}

	public void SetColliderData(string animationIdentifier, Dictionary<string, Dictionary<string, int>> colliderData) {
		if (!this.colliderData.ContainsKey(animationIdentifier)) {
			this.colliderData.Add(animationIdentifier, colliderData);
		}
	}

	public void SetAnimationFileData(string animationIdentifier, Dictionary<string, Dictionary<string, string>> fileName) {
		if (!animationFiles.ContainsKey(animationIdentifier)) {
			animationFiles.Add(animationIdentifier, fileName);
		}
	}

	public void SetAnimationLoopData(string animationIdentifier, Dictionary<string, bool> loopDictionary) {
		if (!loopData.ContainsKey(animationIdentifier)) {
			loopData.Add(animationIdentifier, loopDictionary);
		}
	}

	public void SetAnimationFlipData(string animationIdentifier, Dictionary<string, bool> flipDictionary) {
		if (!flipData.ContainsKey(animationIdentifier)) {
			flipData.Add(animationIdentifier, flipDictionary);
		}
	}

	/// <summary>
	/// Returns null when the identifier or the key is unknown. A known key whose attribute map
	/// lacks "file" throws KeyNotFoundException.
	/// </summary>
	public string GetAnimationFileData(string animationIdentifier, string animationKey) {
		string tmpResult = " ";
		if (animationFiles.ContainsKey(animationIdentifier)) {
			if (animationFiles[animationIdentifier].ContainsKey(animationKey)) {
				tmpResult = animationFiles[animationIdentifier][animationKey]["file"];
			} else {
				tmpResult = null;
			}
		} else {
			tmpResult = null;
		}

		return tmpResult;
	}

	/// <summary>
	/// Reads the same table as GetAnimationFileData; pass the result to GetColliderData to get the
	/// box values for this animation.
	/// </summary>
	public string GetColliderPresetName(string animationIdentifier, string animationKey) {
		string tmpResult = null;
		if (animationFiles.ContainsKey(animationIdentifier)) {
			if (animationFiles[animationIdentifier].ContainsKey(animationKey)) {
				tmpResult = animationFiles[animationIdentifier][animationKey]["colliderPreset"];
			}
		}

		return tmpResult;
	}

	public Dictionary<string, int> GetAnimationFrameData(string animationIdentifier, string animationKey) {
		Dictionary<string, int> tmpResult;

		if (animationFrameData.ContainsKey(animationIdentifier)) {
			if (animationFrameData[animationIdentifier].ContainsKey(animationKey)) {
				tmpResult = animationFrameData[animationIdentifier][animationKey];
			} else {
				tmpResult = null;
			}
		} else {
			tmpResult = null;
		}
		
		return tmpResult;
	}

	/// <summary>
	/// Unknown identifiers or keys count as looping, so an animation loops unless stored data says
	/// otherwise.
	/// </summary>
	public bool GetAnimationLoopData(string animationIdentifier, string animationKey) {
		bool tmpResult = true;
		
		if (loopData.ContainsKey(animationIdentifier)) {
			if (loopData[animationIdentifier].ContainsKey(animationKey)) {
				tmpResult = loopData[animationIdentifier][animationKey];
			}
		}
		
		return tmpResult;
	}

	/// <summary>
	/// Defaults to not flipped when nothing is stored for the identifier and key.
	/// </summary>
	public bool GetAnimationFlipData(string animationIdentifier, string animationKey) {
		bool tmpResult = false;
		
		if (flipData.ContainsKey(animationIdentifier)) {
			if (flipData[animationIdentifier].ContainsKey(animationKey)) {
				tmpResult = flipData[animationIdentifier][animationKey];
			}
		}
		
		return tmpResult;
	}

	public Dictionary<string, int> GetColliderData(string animationIdentifier, string colliderPreset) {
		Dictionary<string, int> tmpResult = null;

		if (colliderData.ContainsKey(animationIdentifier)) {
			if (colliderData[animationIdentifier].ContainsKey(colliderPreset)) {
				tmpResult = colliderData[animationIdentifier][colliderPreset];
			}
		}

		return tmpResult;
	}
}
