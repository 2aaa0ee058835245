/*
 * Runs the end screen as stages driven by Update. First the sprite fades in from alpha 0. Then the
 * localized end text is typed out one underscore-separated piece at a time. After the last piece a
 * sub label appears and the game-completed achievement is set. Two seconds later the stored comic
 * cutscene is cleared, progress is saved and the HighschoolMap scene loads.
 */
using UnityEngine;
using System.Collections.Generic;

public class EndScreenScript : CCMonoBehaviour {
	UISprite texture;
	bool isInAnimation												= false;
	bool isTypeWriting												= false;
	Vector3 targetPosition;
	List<string> typeWriterText										= new List<string>();
	int textIndex													= 0;
	float endOfDelayText											= 0;

	public UILabel label;
	public GameObject subLabel;
	
	void Awake () {
		texture							= gameObject.GetComponent<UISprite>();
	}
	
	void Update () {
		if (isInAnimation) {
			AnimationFadeIn();
		}
		if (isTypeWriting) {
			// endOfDelayText starts at 0, so the first piece appears on the frame the fade ends.
			if (endOfDelayText <= Singleton<TimeManager>.Instance.GetTime()) {
				TypeWriter();
			}
		}
	}
	
	public void StartEndScreen () {
		gameObject.SetActive(true);
        PlayScreenAnimation();
	}
	
	void StartTypeWriter () {
		PrepareTextData();
		isTypeWriting									= true;
	}
	
	void PrepareTextData () {
		string tempString								= Singleton<LanguageManager>.Instance.GetText("Misc:EndScreenText");
		// Text "A_B_C" gives three pieces: A at once, B after 0.3, C after 0.6. The finish branch
		// runs at 0.9.
		string[] tempStringArray						= tempString.Split(new char[1]{'_'});
		for (int i=0; i<tempStringArray.Length; i++) {
			typeWriterText.Add(tempStringArray[i]);
		}
	}
	
	void TypeWriter () {
		// The else branch runs once, because it turns isTypeWriting off.
		if (typeWriterText.Count-1 >= textIndex) {
			label.text									+= typeWriterText[textIndex];
			textIndex									+= 1;
			endOfDelayText								= Singleton<TimeManager>.Instance.GetTime() + 0.3f;
		} else {
			subLabel.SetActive(true);
			isTypeWriting								= false;
			Singleton<AchievementManager>.Instance.SetBooleanAchievementValue(Config.Achievements.uuids.GameProgressCompletedTheGame, true);
			SafeInvoke("FinishEnding", 2);
		}
	}
	
	void FinishEnding () {
		ProgressStorage.Instance.SetComicCutsceneUuid(Config.Cutscenes.comicCutscenesUuid.None);
		ProgressStorage.Instance.SaveStorage();
		Singleton<LoadingScreenManager>.Instance.Load(Config.Scene.uuids.HighschoolMap, "OpenMainMenu");
	}

    void PlayScreenAnimation()
    {
		targetPosition									= gameObject.transform.localPosition;
		// Looks the sprite up again if the field is still null at this point.
		if (texture == null) {
			texture										= gameObject.GetComponent<UISprite>();
		}
		Color textureColor								= texture.color;
		textureColor.a									= 0;
		texture.color									= textureColor;
		isInAnimation									= true;
		SetVisibleStatus(true);
	}

	void AnimationFadeIn () {
		Color textureColor								= texture.color;
		if (textureColor.a < 1f) {
			// The step is added once per Update, so the fade's length counts frames, not seconds.
			// The frame after alpha reaches 1 ends the animation.
			textureColor.a								+= Config.Cutscenes.fadInAlphaSteps;
			texture.color								= textureColor;
			
		} else {
			AnimationEnd();
		}
	}
	
	void AnimationEnd () {
		isInAnimation									= false;
		// Restores the position captured when the fade started.
		transform.localPosition							= targetPosition;
		StartTypeWriter();
	}

    public void SetVisibleStatus(bool status)
    {
        gameObject.SetActive(status);
    }
    
	
}
