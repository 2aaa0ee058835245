/*
 * At Start, adds a pulsing copy of the object's UISprite behind it, and throws if there is no
 * UISprite. CreateEffectObject builds a child with the same atlas, sprite and size, and gives it
 * an Animator whose controller is loaded from Resources under "Animations/" plus animationName.
 */
using UnityEngine;

public class EffectPulse : CCMonoBehaviour {
	public string animationName = "Pulse";
	private UISprite uiSpriteComponent;
	
	void Start () {
		uiSpriteComponent = GetComponent<UISprite>();
		if (uiSpriteComponent != null) {
			CreateEffectObject();
		} else {
			throw new UnityException("The effect animation script only works with a UISprite component!");
		}
	}
	
	private void CreateEffectObject() {
		RuntimeAnimatorController controller = (RuntimeAnimatorController)Resources.Load("Animations/" + animationName);
		GameObject childGameObject = new GameObject(gameObject.name + "Effect");
		childGameObject.transform.parent = gameObject.transform;
		childGameObject.transform.localScale = Vector3.one;
		childGameObject.transform.position = gameObject.transform.position;
		
		UISprite clonedUiSprite = childGameObject.AddComponent<UISprite>();
		clonedUiSprite.atlas = uiSpriteComponent.atlas;
		clonedUiSprite.spriteName = uiSpriteComponent.spriteName;
		clonedUiSprite.width = uiSpriteComponent.width;
		clonedUiSprite.height = uiSpriteComponent.height;
		// One below the source depth keeps the copy drawn behind it; a source at depth 5 gives the
		// copy depth 4.
		clonedUiSprite.depth = uiSpriteComponent.depth - 1;
		
		Animator animatorComponent = childGameObject.AddComponent<Animator>();
		animatorComponent.runtimeAnimatorController = controller;
	}
}
