/*
 * A floating text label that rises each frame, scales from its starting size toward resizeToScale
 * over its lifetime, fades in and out, and then removes itself. StartEffect applies the offset,
 * sets up the fade-in and starts the clock. When the lifetime ends, Update hides the label, stops
 * updating and schedules destruction half a second later through SafeInvoke.
 */
using UnityEngine;

public class EffectText : CCMonoBehaviour {
	public float lifetime = 1f;
	public float speed = 1f;
	public float resizeToScale = 1f;
	public Vector2 offset = new Vector2(0f, 0f);
	public float fadeInDuration;
	public float fadeOutDuration;
	public bool timeScaleAffected;
	
	private UILabel uiLabel;
	private bool fadeInFinished = true;
	private float timeStarted;
	private float timeEnd;
	private float originalScale;
	private bool started;
	private Transform parentTransform;
	
	private void Awake() {
		uiLabel = GetComponent<UILabel>();
		// Only the x scale is read, and it is applied to all three axes.
		originalScale = transform.localScale.x;
		transform.parent = parentTransform;
		transform.localScale = new Vector3(originalScale, originalScale, originalScale);
	}
	
	public void SetParentTransform(Transform parentTransform) {
		this.parentTransform = parentTransform;
	}
	
	private void Initialize() {
		Vector3 position = gameObject.transform.localPosition;
		position.x += offset.x;
		position.y += offset.y;
		gameObject.transform.localPosition = position;
		
		if (fadeInDuration > 0f) {
			uiLabel.alpha = 0f;
			fadeInFinished = false;
		}
	}
	
	public void StartEffect() {
		Initialize();
		
		timeStarted = Singleton<TimeManager>.Instance.GetTime(!timeScaleAffected);
		timeEnd = timeStarted + lifetime;
		started = true;
		
		gameObject.SetActive(true);
	}
	
	public void StopEffect() {
		Destroy(gameObject);
	}
	
	private void Update() {
		if (!Singleton<GameManager>.Instance.IsPaused() && started) {
			Vector3 position = transform.localPosition;
			position.y += 1f * speed * Singleton<TimeManager>.Instance.GetTimeScale(!timeScaleAffected);
			transform.localPosition = position;

			if (resizeToScale != originalScale) {
				// Scale is interpolated by the elapsed share of the lifetime: going from 1 toward
				// 2 with lifetime 1, half a second in gives 1 + 1 * 0.5 = 1.5.
				float fadePercentage = (Singleton<TimeManager>.Instance.GetTime(!timeScaleAffected) - timeStarted) / lifetime;
				Vector3 scale = transform.localScale;
				scale.x = originalScale + ((resizeToScale - originalScale) * fadePercentage);
				scale.y = scale.x;
				scale.z = scale.x;
				transform.localScale = scale;
			}
			
			if (!fadeInFinished) {
				uiLabel.alpha = (Singleton<TimeManager>.Instance.GetTime(!timeScaleAffected) - timeStarted) / fadeInDuration;
				if (uiLabel.alpha >= 1f) {
					fadeInFinished = true;
				}
			}
			if (timeEnd - Singleton<TimeManager>.Instance.GetTime(!timeScaleAffected) <= fadeOutDuration) {
				uiLabel.alpha = (timeEnd - Singleton<TimeManager>.Instance.GetTime(!timeScaleAffected)) / fadeOutDuration;
			}
			if (Singleton<TimeManager>.Instance.GetTime(!timeScaleAffected) >= timeEnd) {
				// Clearing started keeps Update from scheduling ExecuteDestroy again on later
				// frames.
				started = false;
				
				uiLabel.alpha = 0f;
				uiLabel.effectStyle = UILabel.Effect.None;
				
				SafeInvoke("ExecuteDestroy", 0.5f);
			}
		}
	}
	
	private void ExecuteDestroy() {
		Destroy(gameObject);
	}
		
	public void SetPosition(Vector3 position) {
		gameObject.transform.position = position;
	}
	
	public void SetDepth(int depth) {
		// The label is looked up here if it isn't cached yet, so SetDepth works even before Awake
		// has cached it.
		if (uiLabel == null) {
			uiLabel = GetComponent<UILabel>();
		}
		
		uiLabel.depth = depth;
	}
}
