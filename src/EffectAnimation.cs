/*
 * Wraps an animated effect object. It remembers its starting scale and position, freezes its
 * Animator while the game is paused, and lets callers set the sprite, position, scale and draw
 * depth before Initialize shows it. Awake subscribes to GameManager's static pause event and
 * OnDestroy unsubscribes, so the event never calls a destroyed effect.
 */
using System.Collections.Generic;
using UnityEngine;

public class EffectAnimation : CCMonoBehaviour {
	public List<UISprite> uiSprites = new List<UISprite>();
	public UILabel uiLabel;
	public Vector2 offset = new Vector2(0f, 0f);
	private Transform parentTransform;
	private Animator animator;
	private Vector3 originalScale;
	private Vector3 originalPosition;
	
	private void Awake() {
		originalScale = transform.localScale;
		originalPosition = transform.position;

		if (parentTransform != null) {
			transform.parent = parentTransform;
		}

		animator = GetComponent<Animator>();

		GameManager.OnPause += OnPause;
	}

	private void OnDestroy() {
		GameManager.OnPause -= OnPause;
	}
	
	private void OnPause(bool enabled) {
		if (animator != null) {
			if (enabled) {
				animator.speed = 0f;
			} else {
				animator.speed = 1f;
			}
		}
	}
	
	public void SetSprite(VisualEffectScript.effect effect) {
		uiSprites[0].spriteName = "Effect" + effect;
		// The atlas size is multiplied by the resolution scale; a 100-pixel-wide sprite at scale
		// 1.5 gets width 150.
		uiSprites[0].width = (int)(uiSprites[0].GetAtlasSprite().width * AppManager.Instance.GetResolutionScale());
		uiSprites[0].height = (int)(uiSprites[0].GetAtlasSprite().height * AppManager.Instance.GetResolutionScale());
	}
	
	public Animator GetAnimator() {
		return animator;
	}
	
	public void SetParentTransform(Transform parentTransform) {
		this.parentTransform = parentTransform;
	}
	
	public void Initialize() {
		gameObject.SetActive(true);
		transform.localScale = originalScale;
		
		originalPosition.x += offset.x;
		originalPosition.y += offset.y;
		transform.localPosition = originalPosition;
	}
	
	public void SetPosition(Vector3 position) {
		transform.localPosition = position;
	}
	
	public void SetScale(Vector3 scale) {
		transform.localScale = scale;
	}
	
	public void StopEffect () {
		Destroy(gameObject);
	}
	
	public void SetDepth(int depth) {
		// Sprites get consecutive depths above the base, and the label sits one above the last.
		// Depth 10 with three sprites gives 11, 12 and 13, with the label at 14.
		int counter = 0;
		foreach (UISprite uiSprite in uiSprites) {
			counter ++;
			uiSprite.depth = depth + counter;
		}
		
		if (uiLabel != null) {
			uiLabel.depth = depth + counter + 1;
		}
	}
}
