/*
 * Drives a teacher character through its normal route and through interrupts. Each frame, once its
 * start delay has passed and the game, tutorial gate, Distracted status and pause flag allow, it
 * lets WaypointScript walk or lets WaypointActionScript run the action at the current waypoint.
 * Those two scripts report back through SetMovingStatus and SetActionStatus, which flip isMoving
 * and isInAction so that walking and actions take turns. InterruptTeacherAction saves the normal
 * route, index and speed, then sends the teacher along a map path to a signal point.
 * SetMovingStatus walks the teacher back on the reversed path and restores the saved route.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class TeacherScript : CCMonoBehaviour, IWaypoint {

	// PUBLIC
	public GameObject									viewDetection;
	public GameObject									hearDetection;
	public UISprite										deniedIcon;
	
	// PRIVATE
	private float										actionDelay										= 0f;
	private bool										isMoving										= true;
	private bool										isInAction;
	private bool										pause;
	private bool										startSkill;
	private bool										viewAndHearRadiusActivated;
	private int											timeBeforeAction								= 10;

	/// <summary>
	/// IsInterrupted treats any entry here as an active interrupt. InterruptTeacherAction fills it
	/// and the InterrupedBackReached branch clears it.
	/// </summary>
	private List<Vector2> 								interruptWayPoints								= new List<Vector2>();

	/// <summary>
	/// These three hold the normal route's waypoint index, list and speed, saved when an interrupt
	/// starts and restored once the teacher is back.
	/// </summary>
	private int											staticCurrentWayPointIndex;
	private List<Vector2>								staticCoordinateWaypointList					= new List<Vector2>();
	private float										staticCurrentMoveSpeed;

	private WaypointScript								waypointScript;
	private WaypointActionScript						waypointActionScript;
	private CharacterStatusScript						characterStatusScript;
	private ITeacherSkill								teacherSkillScript;
	private PositionScript								positionScript;
	private SkillSignalController						interruptController;
	private ViewScript									viewScript;

	private void Awake()
	{
		// time management
		actionDelay = Singleton<TimeManager>.Instance.GetTime() + timeBeforeAction;

		// components
		waypointScript								= GetComponent<WaypointScript>();
		waypointActionScript						= GetComponent<WaypointActionScript>();
		characterStatusScript						= GetComponent<CharacterStatusScript>();
		positionScript								= GetComponent<PositionScript>();
		viewScript 									= GetComponent<ViewScript>();
	}
	
	// GAMELOOP --------------------------------------
	private void Update()
	{
		if(!Singleton<GameManager>.Instance.IsPaused())
		{
			// Outside the tutorial the teacher always runs; inside it, only at step "1_8_1".
			if(!Singleton<TutorialManager>.Instance.IsInTutorial() || (Singleton<TutorialManager>.Instance.IsInTutorial() && Singleton<TutorialManager>.Instance.IsStep("1_8_1")))
			{
				// Distraction or pause freezes walking and actions, but a pending start skill
				// below still executes.
				if(!characterStatusScript.HasStatus(CharacterStatusScript.status.Distracted) && !pause)
				{
					// walking
					if (isMoving && actionDelay <= Singleton<TimeManager>.Instance.GetTime())
					{
						waypointScript.WayPointWalk();
					}
					// action
					if (isInAction && actionDelay <= Singleton<TimeManager>.Instance.GetTime())
					{
						waypointActionScript.DoAction();	
					}

				}

				// Fires only once; the pause flag that SetSkill set with it is not cleared here.
				if(startSkill)
				{
					teacherSkillScript.Execute();
					startSkill = false;
				}
			}
		}
		// The && chain binds before ||. Detection turns on when no placement or selection touch
		// state is active outside the tutorial, or at tutorial step "1_8_1" whatever the touch
		// state. The flag makes this happen only once.
		if(!viewAndHearRadiusActivated && !Singleton<TouchStateManager>.Instance.IsCurrentState(TouchStateManager.states.CheaterPlacement) && !Singleton<TouchStateManager>.Instance.IsCurrentState(TouchStateManager.states.SkillSelection) && !Singleton<TouchStateManager>.Instance.IsCurrentState(TouchStateManager.states.GadgetSelection) && !Singleton<TutorialManager>.Instance.IsInTutorial() || (Singleton<TutorialManager>.Instance.IsInTutorial() && Singleton<TutorialManager>.Instance.IsStep("1_8_1")))
		{
			viewAndHearRadiusActivated = true;
			hearDetection.SetActive(true);
			viewDetection.SetActive(true);
		}
	}


	// GETTER / SETTER --------------------------------------
	public void SetSkill(Config.TeacherSkills.uuids teacherSkill)
	{
		// None and StayOnTarget add no component, and no skill is added during the tutorial.
		if(teacherSkill != Config.TeacherSkills.uuids.None && teacherSkill != Config.TeacherSkills.uuids.StayOnTarget && !Singleton<TutorialManager>.Instance.IsInTutorial())
		{
			// The component type name is the enum name wrapped in "TeacherSkill" and "Script". The
			// as-cast yields null if that component is not an ITeacherSkill.
			teacherSkillScript				= gameObject.AddComponent("TeacherSkill" + teacherSkill.ToString() + "Script") as ITeacherSkill;
			
			if(teacherSkillScript.IsStartUse())
			{
				startSkill					= true;
				pause						= true;
			}
		}
	}

	public ITeacherSkill GetSkillComponent()
	{
		return teacherSkillScript;
	}

	public void SetTimeBeforeAction(int timeBeforeAction)
	{
		this.timeBeforeAction = timeBeforeAction;
		// The delay counts from the moment of this call, not from Awake.
		actionDelay = Singleton<TimeManager>.Instance.GetTime() + this.timeBeforeAction;
	}

	public void SetStartAction()
	{
		// Loads the current waypoint's action data without entering the action phase.
		waypointActionScript.LoadActionData(waypointScript.GetCurrentWayPointIndex());
	}
	
	public void SetPause(bool pause)
	{
		this.pause						= pause;
	}	
	public bool IsPause()
	{
		return pause;
	}
	
	// WAYPOINT INTERFACE --------------------------------------------------------
	public bool SetMovingStatus(WaypointScript.status movingStatus)
	{
		// Returns true only for PathReady, and for TargetReached when action data exists. The
		// interrupt cases always return false.
		if(movingStatus == WaypointScript.status.PathReady)
		{
			isMoving									= true;

			return true;
		} else if (movingStatus == WaypointScript.status.TargetReached && !IsInterrupted())
		{
			// At a normal target with no interrupt active, found action data switches to the
			// action phase. If there is none, isMoving is left unchanged.
			if(waypointActionScript.LoadActionData(waypointScript.GetCurrentWayPointIndex()))
			{
				isMoving								= false;
				isInAction								= true;
				
				return true;
			}
		}
		// At the signal point the target is marked distracted. The same tile list is reversed, so
		// walking it from index 0 leads back to where the interrupt started.
		if(movingStatus == WaypointScript.status.InterrupedTargetReached)
		{
			isMoving									= false;
			interruptController.SetTargetDistracted();
			interruptWayPoints.Reverse();
			waypointScript.SetWayPointList(interruptWayPoints);
			waypointScript.SetCurrentWayPointIndex(0);
			waypointScript.SetWayPointStatus(WaypointScript.wayPointStatus.BackToNormal);
			
			viewScript.ViewPortFocus(70f);
			
			isMoving									= true;
		}
		// Back at the start of the detour, the saved route, speed and index are restored.
		if(movingStatus == WaypointScript.status.InterrupedBackReached)
		{
			isMoving									= false;
			
			waypointScript.SetWayPointList(staticCoordinateWaypointList);
			waypointScript.SetMoveSpeed(staticCurrentMoveSpeed);
			waypointScript.SetCurrentWayPointIndex(staticCurrentWayPointIndex);
			waypointScript.SetWayPointStatus(WaypointScript.wayPointStatus.Normal);
			
			// The tiles are unmarked before Clear, because MarkTeacherPath iterates this list.
			MarkTeacherPath(interruptWayPoints, false);
			interruptWayPoints.Clear();
			
			interruptController.EndOfSignalSkill();
			
			isMoving									= true;
		}
		
		return false;
	}
	
	public bool IsMoving()
	{
		// A teacher still waiting for its start delay reports as not moving.
		if(actionDelay <= Singleton<TimeManager>.Instance.GetTime())
			return isMoving;
		else
			return false;
	}

	// WAYPOINTACTION INTERFACE -------------------------------------------------
	public void SetActionStatus(WaypointActionScript.status status)
	{
		// Only ViewRotationFinished ends the action phase; every other status is ignored.
		if(status == WaypointActionScript.status.ViewRotationFinished)
		{
			isInAction									= false;
			isMoving									= true;
		}
	}
	
	/// <summary>
	/// Sets each listed tile on map "Map" to MovementPath when status is true, and to None
	/// otherwise. An empty list changes nothing.
	/// </summary>
	private void MarkTeacherPath(List<Vector2> wayPointList, bool status)
	{
		for(int i = 0; i < wayPointList.Count; i++)
		{
			MapTileScript									tileScript			= Singleton<ClassroomRendererManager>.Instance.GetMap("Map").GetTileScript(wayPointList[i]);
			if(status)
			{
				tileScript.SetStatus(MapTileScript.status.MovementPath);
			}else
			{
				tileScript.SetStatus(MapTileScript.status.None);
			}
		}
	}
	
	public void InterruptTeacherAction(Vector2 interruptCoordinate, SkillSignalController signalController)
	{
		// Both phases stop first, so Update drives nothing while the route is swapped.
		isMoving											= false;
		isInAction											= false;
		
		if(teacherSkillScript != null)
		{
			teacherSkillScript.Abort();
		}
		
		interruptController									= signalController;
		
		// The path runs from the current map coordinate to the signal point. Each node's position
		// is turned into a grid index and then a (row, column) pair. If no path is found,
		// interruptWayPoints keeps its previous content.
		ArrayList interruptWayToStartPosition 				= Helper.GetMapTilePath(positionScript.GetMapCoordinate(), interruptCoordinate);
		if(interruptWayToStartPosition != null && interruptWayToStartPosition.Count > 0)
		{
			interruptWayPoints								= new List<Vector2>();

			for (int i = 0; i < interruptWayToStartPosition.Count; i++) 
			{
				MapNode thisNodePoint						= (MapNode) interruptWayToStartPosition [i];
				
				int globalGridIndex							= Singleton<MapGridManagerIso>.Instance.GetGridIndex(thisNodePoint.position);
				
				int tileRow					    			= Singleton<MapGridManagerIso>.Instance.GetRow(globalGridIndex);
				int tileColumn				    			= Singleton<MapGridManagerIso>.Instance.GetColumn(globalGridIndex);

				interruptWayPoints.Add(new Vector2(tileRow, tileColumn));
			}
		}
		
		// Saved before SetWayPointList replaces the route, so the return leg can restore them.
		staticCurrentWayPointIndex							= waypointScript.GetCurrentWayPointIndex();
		staticCoordinateWaypointList						= waypointScript.coordinateWaypointList;
		staticCurrentMoveSpeed								= waypointScript.moveSpeed;
		
		waypointScript.SetWayPointStatus(WaypointScript.wayPointStatus.Interrupt);
		waypointScript.SetWayPointList(interruptWayPoints);
		waypointScript.SetMoveSpeed(Config.Skill.Signal.teacherMoveSpeed);
		waypointScript.SetCurrentWayPointIndex(0);
		
		MarkTeacherPath(interruptWayPoints, true);
		
		isMoving											= true;
	}

	public void EndOfInterrupedDistracted()
	{
		// Removes only the Signal status.
		characterStatusScript.RemoveStatus(CharacterStatusScript.status.Signal);
	}

	public bool IsInterrupted()
	{
		if(interruptWayPoints.Count > 0)
		{
			return true;
		}else
		{
			return false;
		}
	}
}
