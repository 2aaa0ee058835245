/*
 * A single particle that appears at a random size and horizontal offset, rises at a random speed,
 * fades in and out, and destroys itself after lifetime seconds. It is hidden in Awake and runs
 * once StartEffect has initialized it. An EffectParticleEmitter normally creates it and, through
 * SetParticleEmitter, keeps its depth in step with the emitter's.
 */
using UnityEngine;

public class EffectParticle : CCMonoBehaviour {
	public float lifetime = 3f;
	public float sizeMin = 0.5f;
	public float sizeMax = 1f;
	public float speedMin = 0.5f;
	public float speedMax = 1f;
	public float xOffsetMin = -10f;
	public float xOffsetMax = 10f;
	public float yOffset = 150f;
	public float fadeInDuration;
	public float fadeOutDuration;
	
	private UIWidget uiWidget;
	private bool fadeInFinished = true;
	private bool timeScaleAffected;
	private float timeStarted;
	private float timeEnd;
	private float speed;
	private bool started;
	private EffectParticleEmitter effectParticleEmitter;
	
	private void Awake() {
		uiWidget = GetComponent<UISprite>();
		
		if (uiWidget == null) {
			uiWidget = GetComponent<UILabel>();
		}
		
		gameObject.SetActive(false);
	}
	
	private void Initialize() {
		float size = Random.Range(sizeMin, sizeMax);
		gameObject.transform.localScale = new Vector3(size, size, size);

		Vector3 position = gameObject.transform.localPosition;
		position.x += Random.Range(xOffsetMin, xOffsetMax);
		position.y += yOffset;
		gameObject.transform.localPosition = position;

		speed = Random.Range(speedMin, speedMax);
		
		if (fadeInDuration > 0f) {
			uiWidget.alpha = 0f;
			fadeInFinished = false;
		}
	}
	
	public void SetParticleEmitter(EffectParticleEmitter effectParticleEmitter) {
		this.effectParticleEmitter = effectParticleEmitter;
		this.effectParticleEmitter.OnDepthChanged += OnDepthChanged;
	}
	
	private void OnDepthChanged(int depth) {
		SetDepth(depth);
	}
	
	public void StartEffect() {
		Initialize();
		timeStarted = Singleton<TimeManager>.Instance.GetTime(!timeScaleAffected);
		timeEnd = timeStarted + lifetime;
		started = true;
		
		gameObject.SetActive(true);
	}
	
	private void Update() {
		if (!Singleton<GameManager>.Instance.IsPaused() && started) {
			Vector3 position = gameObject.transform.localPosition;
			// The rise is per frame: speed times the scale TimeManager reports for the chosen
			// clock.
			position.y += 1f * speed * Singleton<TimeManager>.Instance.GetTimeScale(!timeScaleAffected);
			gameObject.transform.localPosition = position;
			
			if (!fadeInFinished) {
				uiWidget.alpha = (Singleton<TimeManager>.Instance.GetTime(!timeScaleAffected) - timeStarted) / fadeInDuration;
				if (uiWidget.alpha >= 1f) {
					fadeInFinished = true;
				}
			}
			// Fade-out starts once the time left is within fadeOutDuration and runs after the
			// fade-in step, so it wins when both apply. With lifetime 3, fadeOutDuration 1 and a
			// start at time 10, alpha is 0.5 at time 12.5.
			if (timeEnd - Singleton<TimeManager>.Instance.GetTime(!timeScaleAffected) <= fadeOutDuration) {
				uiWidget.alpha = (timeEnd - Singleton<TimeManager>.Instance.GetTime(!timeScaleAffected)) / fadeOutDuration;
			}
			if (Singleton<TimeManager>.Instance.GetTime(!timeScaleAffected) >= timeEnd) {
				Destroy(gameObject);
			}
		}
	}
	
	public void SetDepth(int depth) {
		uiWidget.depth = depth;
	}
	
	public void SetTimeScaleAffected(bool timeScaleAffected) {
		this.timeScaleAffected = timeScaleAffected;
	}
	
	private void OnDestroy() {
		// This unsubscribe needs SetParticleEmitter to have run first; it keeps the emitter's
		// event from calling a destroyed particle.
		effectParticleEmitter.OnDepthChanged -= OnDepthChanged;
	}
}
