/*
 * Pulses a full-screen UITexture: its alpha rises from 0 to fadeMaxAlpha over fadeDuration, falls
 * back, and repeats fadeAmount times. The chainable setters configure count, duration and clock
 * before StartEffect sets the color and the fade-in flag. Update then drives FadeIn and FadeOut,
 * which hand over to each other through the fadeIn and fadeOut flags.
 */
using UnityEngine;

public class EffectFullscreen : CCMonoBehaviour {
	
	private float fadeMaxAlpha = 0.25f;
	private int fadeAmount = 3;
	private float fadeDuration = 0.4f;
	/// <summary>
	/// Nothing assigns this, so fades end at alpha 0.
	/// </summary>
	private float fadeMinAlpha;
	private bool fadeIn;
	private bool fadeOut;
	private int fadeCurrentAmount;
	private float fadeStart;
	
	private bool useRealTime;
	private UITexture fullscreenEffect;
	
	private void Awake() {
		fullscreenEffect = GetComponent<UITexture>();
	}
	
	private void Update() {
		if (!Singleton<GameManager>.Instance.IsPaused() && fadeCurrentAmount <= fadeAmount) {
			if (fadeIn) {
				FadeIn();
			}
			
			if (fadeOut) {
				FadeOut();
			}
		}
	}
	
	public EffectFullscreen SetFadeAmount(int fadeAmount) {
		this.fadeAmount = fadeAmount;
		
		return this;
	}
	
	public EffectFullscreen SetFadeDuration(float fadeDuration) {
		this.fadeDuration = fadeDuration;
		
		return this;
	}
	
	public EffectFullscreen UseRealTime() {
		useRealTime = true;
		
		return this;
	}
	
	public void FadeIn() {
		// A fadeStart of 0 marks a phase that has not started yet; the first call records the
		// current time, and each phase end resets it to 0.
		if (fadeStart == 0f) {
			fadeStart = Singleton<TimeManager>.Instance.GetTime(useRealTime);
		}
		
		float deltaTime = Singleton<TimeManager>.Instance.GetTime(useRealTime) - fadeStart;
		// Alpha grows linearly: 0.2 seconds into the default 0.4-second fade gives 0.2 / 0.4 *
		// 0.25 = 0.125.
		float alpha = deltaTime / fadeDuration * fadeMaxAlpha;
		
		if (alpha >= fadeMaxAlpha) {
			alpha = fadeMaxAlpha;
			fadeIn = false;
			fadeOut = true;
			fadeStart = 0f;
		}
		
		SetAlpha(alpha);
	}
	
	public void FadeOut() {
		if (fadeStart == 0f) {
			fadeStart = Singleton<TimeManager>.Instance.GetTime(useRealTime);
		}
		
		float deltaTime = Singleton<TimeManager>.Instance.GetTime(useRealTime) - fadeStart;
		float alpha = fadeMaxAlpha - (deltaTime / fadeDuration * fadeMaxAlpha);
		
		if (alpha <= fadeMinAlpha) {
			fadeCurrentAmount ++;
			
			alpha = fadeMinAlpha;
			fadeOut = false;
			fadeStart = 0f;
			
			// Each trough counts one pulse; with fadeAmount 3, the third trough leaves both flags
			// off and the effect stays at alpha 0.
			if (fadeCurrentAmount < fadeAmount) {
				fadeIn = true;
			}
		}
		
		SetAlpha(alpha);
	}
	
	public void StartEffect(Color color) {
		fullscreenEffect.color = color;
		
		SetAlpha(0f);
		
		fadeIn = true;
	}
	
	public void StopEffect() {
		SetAlpha(0f);
		
		fadeCurrentAmount = 0;
		
		// Both flags are cleared and the counter reset, so Update does no fading until the effect
		// is started again.
		fadeIn = false;
		fadeOut = false;
		useRealTime = false;
	}
	
	private void SetAlpha(float alpha) {
		Color color = fullscreenEffect.color;
		color.a = alpha;
		fullscreenEffect.color = color;
	}
}
