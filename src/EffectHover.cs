/*
 * Makes a sprite drift randomly around its starting point, inside a box of xAmplitude by
 * yAmplitude on either side, with optional fade-in and fade-out. The object is hidden in Awake.
 * StartEffect places and scales it, computes the box and the first random target, records the
 * start time and shows it. Update then steps toward the target each frame and adjusts alpha.
 * StopEffect either destroys the object at once or fades it out before a delayed destroy.
 */
using UnityEngine;

public class EffectHover : CCMonoBehaviour {
	public float xAmplitude = 10f;
	public float yAmplitude = 10f;
	public float size = 1f;
	public float speed = 1f;
	public Vector2 offset = new Vector2(0f, 0f);
	public float fadeInDuration;
	public float fadeOutDuration;
	public bool timeScaleAffected;
	
	private UISprite uiSprite;
	private bool fadeInFinished = true;
	private float timeStarted;
	private float timeEnd;
	private float xMin;
	private float xMax;
	private float yMin;
	private float yMax;
	private float xNext;
	private float yNext;
	private bool started;
	
	private void Awake() {
		uiSprite = GetComponent<UISprite>();
		
		gameObject.SetActive(false);
	}
	
	private void Initialize() {
		gameObject.transform.localScale = new Vector3(size, size, size);

		Vector3 position = gameObject.transform.localPosition;
		position.x += offset.x;
		position.y += offset.y;
		gameObject.transform.localPosition = position;
		
		// The box is taken from the position at StartEffect, after the offset is applied, so
		// SetPosition has to be called before StartEffect for the drift to centre on the new spot.
		xMin = position.x - xAmplitude;
		xMax = position.x + xAmplitude;
		yMin = position.y - yAmplitude;
		yMax = position.y + yAmplitude;
		
		xNext = GetXNext();
		yNext = GetYNext();
		
		if (fadeInDuration > 0f) {
			uiSprite.alpha = 0f;
			fadeInFinished = false;
		}
	}
	
	public void StartEffect() {
		Initialize();
		timeStarted = Singleton<TimeManager>.Instance.GetTime(!timeScaleAffected);
		started = true;
		
		gameObject.SetActive(true);
	}
	
	public void StopEffect() {
		if (fadeOutDuration == 0f) {
			DestroyHoverEffect();
		} else {
			SafeInvoke("DestroyHoverEffect", fadeOutDuration);
			// timeEnd stays 0 until a fading stop; Update treats any non-zero value as a fade-out
			// in progress.
			timeEnd = Singleton<TimeManager>.Instance.GetTime(!timeScaleAffected) + fadeOutDuration;
		}
	}
	
	private void DestroyHoverEffect() {
		Destroy(gameObject);
	}
	
	private void Update() {
		
		if (!Singleton<GameManager>.Instance.IsPaused() && started) {
			SetNewPosition();
			
			if (!fadeInFinished) {
				uiSprite.alpha = (Singleton<TimeManager>.Instance.GetTime(!timeScaleAffected) - timeStarted) / fadeInDuration;
				if (uiSprite.alpha >= 1f) {
					fadeInFinished = true;
				}
			}
			if (timeEnd != 0f) {
				// Alpha falls with the time left: a 0.5-second fade stopped at time 4 ends at 4.5,
				// and at 4.25 alpha is 0.25 / 0.5 = 0.5.
				uiSprite.alpha = (timeEnd - Singleton<TimeManager>.Instance.GetTime(!timeScaleAffected)) / fadeOutDuration;
			}
		}
	}

	private float GetXNext() {
		return Random.Range(xMin, xMax);
	}
	
	private float GetYNext() {
		return Random.Range(yMin, yMax);
	}
	
	private void SetNewPosition() {
		Vector3 position = gameObject.transform.localPosition;
		
		float xDirection = 1f;
		float yDirection = 1f;
		
		if (position.x - xNext > 0f) {
			xDirection = -1f;
		}
		
		if (position.y - yNext > 0f) {
			yDirection = -1f;
		}
		
		// Each frame moves a fixed distance along each axis, speed times the scale TimeManager
		// reports, in the direction of the current target.
		float xStep = 1f * speed * Singleton<TimeManager>.Instance.GetTimeScale(!timeScaleAffected) * xDirection;
		float yStep = 1f * speed * Singleton<TimeManager>.Instance.GetTimeScale(!timeScaleAffected) * yDirection;
		
		if ((xNext < position.x && position.x + xStep - xNext <= 0f) || (xNext > position.x && xNext - position.x + xStep <= 0f)) {
			xNext = GetXNext();
		}
		 
		if ((yNext < position.y && position.y + yStep - yNext <= 0f) || (yNext > position.y && yNext - position.y + yStep <= 0f)) {
			yNext = GetYNext();
		}
		
		position.x += xStep;
		position.y += yStep;
		
		gameObject.transform.localPosition = position;
	}
	
	public void SetPosition(Vector3 position) {
		gameObject.transform.position = position;
	}
	
	public void SetDepth(int depth) {
		uiSprite.depth = depth;
	}
}
