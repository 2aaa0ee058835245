/*
 * Moves a character along waypoints and runs the action stored at each reached waypoint, switching
 * between walking and acting through status calls from WaypointScript and WaypointActionScript.
 * Both states wait for actionDelay, a random start delay set once in Awake.
 */
using UnityEngine;

public class CharacterScript : CCMonoBehaviour, IWaypoint
{
	public Config.Character.uuids uuid;
	
	float actionDelay;
	bool isMoving = true;
	bool isInAction = false;
	
	WaypointScript waypointScript;
	WaypointActionScript waypointActionScript;
	CharacterStorage characterStorage;
	AnimationScript animationScript;

	void Awake()
	{
		// Random.Range with integers excludes the maximum, so the delay is 2 to 9 seconds.
		actionDelay = TimeManager.Instance.GetTime() + UnityEngine.Random.Range(2, 10);
	    waypointScript = GetComponent<WaypointScript>();
	    waypointActionScript = GetComponent<WaypointActionScript>();
		characterStorage = StorageManager.Instance.GetCharacterStorage(uuid);
		animationScript = GetComponent<AnimationScript>();
	}
	
	void Start()
	{
		// A pending level-up is cleared and saved before the animation and voice event play, so it
		// plays once.
		if(characterStorage.GetLevelUp())
		{
			characterStorage.SetLevelUp(false);
			characterStorage.SaveStorage();
			animationScript.SetAnimation(Config.Animation.prefix.levelUp, 0.0f);
			DarkTonic.MasterAudio.MasterAudio.FireCustomEvent("VO_" + characterStorage.GetUuid().ToString() + "LevelUp");
		}
	}
	
	void Update()
	{
		if (!GameManager.Instance.IsPaused())
		{
			if (isMoving && actionDelay <= TimeManager.Instance.GetTime())
			{
				waypointScript.WayPointWalk();
			}

			if (isInAction && actionDelay <= TimeManager.Instance.GetTime())
			{
			    waypointActionScript.DoAction();
			}
		}
	}

	public void SetStartAction()
	{
		waypointActionScript.LoadActionData(waypointScript.GetCurrentWayPointIndex());
	}

	public bool SetMovingStatus(WaypointScript.status movingStatus)
	{
		switch (movingStatus)
		{
		case WaypointScript.status.PathReady:
			isMoving = true;
			return true;

		// Switches to the action only when the waypoint has action data; otherwise it falls
		// through to false and the character stays in walking state.
		case WaypointScript.status.TargetReached:
			if (waypointActionScript.LoadActionData(waypointScript.GetCurrentWayPointIndex()))
			{
				isMoving = false;
				isInAction = true;
				return true;
			}
			break;

		default:
			return false;
		}

		return false;
	}	

	public bool IsMoving()
	{
		// Reports not moving during the start delay.
		if (actionDelay <= TimeManager.Instance.GetTime())
		{
			return isMoving;
		}
		else
		{
			return false;
		}
	}

    public void SetActionStatus(WaypointActionScript.status status)
    {
   		switch (status)
   		{
   			// Resumes walking when the action's view rotation ends.
   			case WaypointActionScript.status.ViewRotationFinished:
   				isInAction = false;
   				isMoving = true;
   				break;

   			default:
   				break;
   		}
    }
}
