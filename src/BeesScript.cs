/*
 * A bee swarm flies toward a target character and, once close, plays a bee effect over it,
 * distracts it and destroys itself after a configured lifetime. SetData must be called before
 * StartMoving, since BeesMoving reads the target and the controller's speed on every unpaused
 * frame.
 */
using UnityEngine;

public class BeesScript : CCMonoBehaviour
{
	bool isMoving = false;
	bool isDistracting = false;
	
	SkillBeesController skillController;
	GameObject target;
	EffectAnimation animationEffect;
	float endOfDelay;

	Vector3 targetPosition = new Vector3(0, 0, 0);
	Vector3 targetPositionDelta = new Vector3(0, 0, 0);
	Vector3 moveDirection = new Vector3(0, 0, 0);

	void Update()
	{
		if(!GameManager.Instance.IsPaused())
		{
			if (isMoving)
			{
				BeesMoving();
			}

			if (isDistracting && endOfDelay <= TimeManager.Instance.GetTime())
			{
				isDistracting = false;
				Destroy(gameObject);
			}
		}
	}

	public void SetData(SkillBeesController skillController, GameObject target)
	{
		this.target = target;
		this.skillController = skillController;
	}

	public void StartMoving() 
	{
		isMoving = true;
	}
	
	public void BeesMoving()
	{
        // Aims at the height of the target's collider center rather than its pivot.
        targetPosition = target.transform.localPosition;
		BoxCollider boxCollider = target.GetComponent<BoxCollider>();
		targetPosition.y = targetPosition.y + boxCollider.center.y;
		targetPositionDelta = targetPosition - transform.localPosition;
		
		// A squared distance under 10 means within about 3.16 units.
		if (targetPositionDelta.sqrMagnitude < 10)
		{
			isMoving = false;
			isDistracting = true;
			endOfDelay = TimeManager.Instance.GetTime() + Config.Skill.Bees.beesTimeToLive;
			DistractTarget();
		}
		else
		{
			float moveSpeed = skillController.GetBeesSpeed();
			moveDirection = targetPositionDelta.normalized * moveSpeed;
			transform.Translate(moveDirection * TimeManager.Instance.GetDeltaTime(), Space.World);
		}
	}
	
	void DistractTarget()
	{
		// Five depth steps above the target's texture, so effect and bees draw over the character.
		int depth = target.GetComponent<AnimationScript>().uiTextureComponent.depth + 5;
		animationEffect = EffectManager.Instance.LoadAnimationEffect("Bees", transform);
		animationEffect.SetDepth(depth);
		animationEffect.SetPosition(transform.position);
		animationEffect.Initialize();
		VisualEffectScript visualEffectScript = target.gameObject.GetComponent<VisualEffectScript>();
		// A target carrying the Signal status loses it, and the signal skill on the object named
		// Jock is aborted when that object has the controller.
		if(visualEffectScript.characterStatusScript.HasStatus(CharacterStatusScript.status.Signal)) {
			visualEffectScript.characterStatusScript.RemoveStatus(CharacterStatusScript.status.Signal);
			GameObject jock = GameObject.Find("Jock");
			SkillSignalController signalController = jock.GetComponent<SkillSignalController>();
			if(signalController != null) {
				signalController.Abort();
			}
		}
		visualEffectScript.Distract(skillController.GetEffectDuration());
		GetComponent<UISprite>().depth = depth;
	}
}
