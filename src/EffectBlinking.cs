/*
 * Makes a UITexture blink by swapping its color between its original and a configured color every
 * delayTimer seconds of game time, optionally ending on its own. StartEffect picks the texture,
 * records both colors and sets blinkingMode. Update then toggles through Blinking while the game
 * is not paused, and StopEffect turns blinking off.
 */
using UnityEngine;

public class EffectBlinking : CCMonoBehaviour {
	
	private float delayTimer = 0.4f;
	private float effectDeley;
	private bool blinkingState;
	private bool blinkingMode;
	private UITexture uiTextureControllerTarget;
	private Color originalColor;
	private Color changeColor;
	
	private void Update() {
		if (!Singleton<GameManager>.Instance.IsPaused()) {
			if (effectDeley <= Singleton<TimeManager>.Instance.GetTime(false) && blinkingMode) {
				Blinking();
				
				// The next toggle is due one interval later; with the default 0.4 and a start at
				// time 10, toggles happen at 10.4, 10.8 and so on.
				effectDeley = Singleton<TimeManager>.Instance.GetTime(false) + delayTimer;
			}
		}
	}
	
	public void StartEffect(Config.Effects.color color, float effectTime = 0, float effectSpeed = 0) {
		if (effectSpeed > 0) {
			delayTimer = effectSpeed;
		}
		
		if (effectTime > 0) {
			// Any pending auto-stop is cancelled first, so a restart replaces the old end time
			// instead of stopping early.
			SafeCancelInvoke();
			SafeInvoke("StopEffect", effectTime);
		}
		
		effectDeley = Singleton<TimeManager>.Instance.GetTime(false) + delayTimer;
		uiTextureControllerTarget = GetComponent<UITexture>();
		if (uiTextureControllerTarget == null) {
			uiTextureControllerTarget = GetComponent<AnimationScript>().GetAnimationTexture();
		}
		
		originalColor = uiTextureControllerTarget.color;
		changeColor = Config.Effect.Blinking.color[color];
		blinkingMode = true;
	}
	
	public void StopEffect() {
		if (uiTextureControllerTarget != null) {
			if (uiTextureControllerTarget.color == changeColor) {
				uiTextureControllerTarget.color = originalColor;
			}
		}
		
		blinkingState = false;
		blinkingMode = false;
		effectDeley = 0f;
	}
	
	private void Blinking() {
		if (blinkingState) {
			uiTextureControllerTarget.color = originalColor;
			blinkingState = false;
		} else {
			uiTextureControllerTarget.color = changeColor;
			blinkingState = true;
		}
	}
}
