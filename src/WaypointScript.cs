/*
 * Moves a character along a list of tile coordinates, one step per WayPointWalk call.
 * SetWayPointList converts the coordinates to positions cached under "x_y" keys, using whichever
 * render manager is in the scene. WayPointWalk moves toward the current target. Once close enough
 * it snaps to the tile, runs the waypoint or last-waypoint handling and advances the index.
 * Results go back to the owning controller through SetMovingStatus, or to the ingame cutscene
 * script in that mode. A timed pathfinder mode marks upcoming tiles with direction arrows and
 * clears them when its time runs out.
 */
using UnityEngine;
using System.Collections.Generic;

public class WaypointScript : CCMonoBehaviour {
	
	public enum wayPointStatus {Normal, Interrupt, BackToNormal};
	public enum status {PathReady, TargetReached, InterrupedTargetReached, InterrupedBackReached, Abort};
	public List<Vector2> coordinateWaypointList;
	public List<float> moveSpeedList;
	/// <summary>
	/// Repeated coordinates share one cache entry, so a route may revisit a tile.
	/// </summary>
	public Dictionary<string, Vector3> worldPositionWayPointList    = new Dictionary<string, Vector3>();
	/// <summary>
	/// Fallback speed, used when neither a teacher skill nor a Normal-mode speed list sets the
	/// speed.
	/// </summary>
	public float moveSpeed										    = 0f;
	int currentWaypointIndex										= 0;
	Vector3 moveDirection										    = Vector3.zero;
	Vector3 targetPositionDelta;
	PositionScript positionScript;
	IWaypoint mainController;
	AnimationScript animationScript;
	ReservoirScript reservoirScript;
	ViewScript viewScript;
	EmptyCheaterPlaceScript emptyPlaceScript;
	UITexture uiTexture;
	/// <summary>
	/// When non-empty, it is indexed in step with coordinateWaypointList, so it needs an entry for
	/// each waypoint.
	/// </summary>
	List<string> mapIndexList										= new List<string>();
	Vector2 targetCoordinate;
	Vector3 targetPosition;
	TeacherScript teacherScript;
	bool isCheatersClub												= false;
	/// <summary>
	/// The route mode changes both the arrival statuses and whether per-waypoint speeds apply.
	/// </summary>
	wayPointStatus currentWayPointStatus							= wayPointStatus.Normal;
	CharacterMainController characterMainController;
	bool isIngameCutscene											= false;
	IngameCutsceneCharacterScript   ingameCutsceneCharacterScript;
	bool isPathFinderActive											= false;
	/// <summary>
	/// Number of tiles marked ahead while the pathfinder is active.
	/// </summary>
	int pathfinderWayPointAmount									= 0;
	List<MapTileScript> pathfinderWayPointList						= new List<MapTileScript>();
	float duration;
	
	void Awake () {
		// The Teacher tag wins, then the cheaters club scene with CharacterScript. Otherwise
		// CharacterMainController receives statuses, and only in that case is
		// characterMainController set.
		if (tag == "Teacher") {
			mainController											= gameObject.GetComponent<TeacherScript>();
			teacherScript											= gameObject.GetComponent<TeacherScript>();
		} else if (Application.loadedLevelName == Config.Scene.cheatersClub.ToString()) {
			isCheatersClub											= true;
			mainController											= gameObject.GetComponent<CharacterScript>();
		} else {
			characterMainController									= gameObject.GetComponent<CharacterMainController>();
			mainController											= characterMainController;
		}
		if (Application.loadedLevelName == Config.Scene.ingameCutscenes.ToString()) {
		    isIngameCutscene										= true;
            ingameCutsceneCharacterScript							= gameObject.GetComponent<IngameCutsceneCharacterScript>();
        }
        positionScript												= gameObject.GetComponent<PositionScript>();
		animationScript												= gameObject.GetComponent<AnimationScript>();
		reservoirScript												= gameObject.GetComponent<ReservoirScript>();
		viewScript													= gameObject.GetComponent<ViewScript>();
		emptyPlaceScript											= gameObject.GetComponent<EmptyCheaterPlaceScript>();
		// Reading uiTexture through animationScript requires an AnimationScript on the same
		// object.
		uiTexture													= animationScript.uiTextureComponent;
		currentWaypointIndex										= 0;
	}
	
	void Update () {
		if (isPathFinderActive) {
			// Pathfinder markings end once the deadline set in SetPathfinderState passes.
			if (duration <= Singleton<TimeManager>.Instance.GetTime()) {
				DeactivatePathfinder();
			}
		}
	}
	
	public void SetWayPointStatus (wayPointStatus status) {
		currentWayPointStatus									= status;
	}
	
	public void SetWayPointIngameCutsceneStatus (bool status) {
		isIngameCutscene										= status;
		if (status) {
		    // Turning cutscene mode on also fetches the script that receives walkTargetReached.
		    ingameCutsceneCharacterScript						= gameObject.GetComponent<IngameCutsceneCharacterScript>();
		}
	}
	
	public void SetWayPointList (List<Vector2> waypointList) {
		// The index resets so walking restarts at the first new waypoint. Set the map index list
		// beforehand, because ParseToWorldPositions reads it.
		coordinateWaypointList									= waypointList;
		currentWaypointIndex									= 0;
		ParseToWorldPositions();
	}
	
	public void SetMoveSpeedList (List<float> moveSpeedList) {
		this.moveSpeedList										= moveSpeedList;
	}
	
	public void SetMapIndexList (List<string> mapIndexList) {
		this.mapIndexList										= mapIndexList;
	}
	
	public void SetMoveSpeed (float moveSpeed) {
		this.moveSpeed											= moveSpeed;
	}
	
	void ParseToWorldPositions () {
		worldPositionWayPointList.Clear();
		// With no map names every waypoint uses the map named "Map"; otherwise each waypoint uses
		// its own.
		string mapIndex											= "Map";
		for (int i=0; i<coordinateWaypointList.Count; i++) {
			Vector2 coordinate									= coordinateWaypointList[i];
			// Coordinate (3, 7) gives the key "3_7"; WayPointWalk builds the same string to find
			// the position again.
			string xyKeyString									= coordinate.x + "_" + coordinate.y;
			if (mapIndexList.Count > 0) {
				mapIndex										= mapIndexList[i];
			}
			
			if (!worldPositionWayPointList.ContainsKey(xyKeyString)) {
				// The first render manager type found in the scene decides where tile positions
				// come from; ClassroomRendererManager is the fallback.
				if (FindObjectOfType(typeof(CheatersClubRenderManager))) {
					worldPositionWayPointList.Add(xyKeyString, Singleton<CheatersClubRenderManager>.Instance.GetMap(mapIndex).GetTilePosition(coordinate) / 0.002777778f);
				} else if (FindObjectOfType(typeof(IngameCutsceneRenderManager))) {
					worldPositionWayPointList.Add(xyKeyString, Singleton<IngameCutsceneRenderManager>.Instance.GetMap(mapIndex).GetTilePosition(coordinate) / 0.002777778f);
				} else {
					worldPositionWayPointList.Add(xyKeyString, Singleton<ClassroomRendererManager>.Instance.GetMap(mapIndex).GetTilePosition(coordinate) / 0.002777778f);
				}
			}
		}
	}
	
	public void SetCurrentWayPointIndex (int index) {
		currentWaypointIndex									= index;
	}
	
	public void WayPointWalk () {
		// While not standing, the character faces the following waypoint if one exists, else the
		// current one, and keeps the walk animation.
		if (animationScript.GetCurrentAnimationPrefix() != Config.Animation.prefix.stand) {
			float reachedTileViewDirection						= animationScript.GiveViewDirection(coordinateWaypointList[currentWaypointIndex]);
			if (currentWaypointIndex+1 <= coordinateWaypointList.Count-1) {
				reachedTileViewDirection						= animationScript.GiveViewDirection(coordinateWaypointList[currentWaypointIndex+1]);
			}
			SetViewPortFocus(reachedTileViewDirection, true);
		}
		
		targetCoordinate										= coordinateWaypointList[currentWaypointIndex];
		targetPosition											= worldPositionWayPointList[targetCoordinate.x + "_" + targetCoordinate.y];
		// The delta runs from the current local position to the offset target, so it shrinks as
		// the character moves.
		targetPositionDelta										= positionScript.CalculateOffset(targetPosition) - transform.localPosition; 
		// A squared distance below 25 means within 5 units. A delta of (3, 4, 0) has a squared
		// length of 25 and is not yet reached; (3, 3, 0) at 18 is reached.
		if (targetPositionDelta.sqrMagnitude < 25f) { // works only for small moveSpeed or target-waypoint-distance relations (is okay though)
			// On arrival the logical coordinate is updated and the object is beamed exactly onto
			// the tile, which removes any overshoot.
			positionScript.SetPositionCoordinates(targetCoordinate);
		
			// Target reached
			if (currentWaypointIndex >= coordinateWaypointList.Count-1) {
				positionScript.BeamToPosition(targetCoordinate, true, false);
				ActionForLastWaypoint();
				if (isPathFinderActive) {
					SetPathfinderWayPoints(currentWaypointIndex);
				}
			
			// Waypoint reached
			} else {
				positionScript.BeamToPosition(targetCoordinate, true, false);
				ActionForCurrentWaypoint();
				// In cutscene mode the index stays put here. In this class it then changes only
				// through SetCurrentWayPointIndex or a new list.
				if (!isIngameCutscene) {
					currentWaypointIndex							+= 1;
				}
			}
		
			// Skill components hear of arrivals only for teachers on a Normal route outside
			// cutscenes.
			if (tag == "Teacher" && currentWayPointStatus == wayPointStatus.Normal && !isIngameCutscene) {
				if (teacherScript.GetSkillComponent() != null) {
					teacherScript.GetSkillComponent().WaypointReached();
				}
			}
			
		// Next Way to next waypoint
		} else {
			WayPointMoving();
		}
	}
	
	void ActionForCurrentWaypoint () {
		// This runs only when a later waypoint exists, so index+1 is in range.
		float nextWaypointView												= animationScript.GiveViewDirection(coordinateWaypointList[currentWaypointIndex+1], true);
		
		if (isIngameCutscene) {
			ingameCutsceneCharacterScript.SetStatus(IngameCutsceneCharacterScript.characterStatus.walkTargetReached);
			if (animationScript.GetCurrentAnimationPrefix() == Config.Animation.prefix.stand) {
				animationScript.SetAnimation(Config.Animation.prefix.stand, nextWaypointView);
			}
		} else if (tag == "Teacher" || isCheatersClub == true) {
			SetViewPortFocus(nextWaypointView, false);
			// When SetMovingStatus returns false, walking continues toward the next waypoint and
			// markings start from it. When it returns true, markings are redrawn from the current
			// waypoint with one extra tile.
			if (!mainController.SetMovingStatus(status.TargetReached)) {
				animationScript.SetAnimation(Config.Animation.prefix.walk, nextWaypointView);
				if (isPathFinderActive) {
					SetPathfinderWayPoints(currentWaypointIndex+1);
				}
			} else if (isPathFinderActive) {
				SetPathfinderWayPoints(currentWaypointIndex, 1);
			}
		} else {
			animationScript.SetAnimation(Config.Animation.prefix.walk, nextWaypointView);
		}
		
		// Tell reservoir (if present) about new ground depth
		if (reservoirScript != null) {
			reservoirScript.SetReservoirDepth(uiTexture.depth);
		}
	}
	
	void ActionForLastWaypoint () {
		if (!isIngameCutscene) {
			if (tag != "Teacher") {
				// At the home coordinate the empty-place marker is turned off, the default
				// animation is restored and the character beams home. In the tutorial, the Nerd or
				// Cheerleader also reports reaching the desk.
				if (positionScript.isHomeCoordinate(targetCoordinate)) {
					emptyPlaceScript.SetEmptyPlaceStatus(false);
					animationScript.SetDefaultAniamtion();
					animationScript.SetCurrentDirectionValue(250f);
					positionScript.BeamHome();
					if (Singleton<TutorialManager>.Instance.IsInTutorial() && characterMainController.GetUuid() == Config.Character.uuids.Nerd) {
						Singleton<TutorialManager>.Instance.SetActionDone(Config.Tutorial.actionNames.NerdReachedDesk);
					}
					if (Singleton<TutorialManager>.Instance.IsInTutorial() && characterMainController.GetUuid() == Config.Character.uuids.Cheerleader) {
						Singleton<TutorialManager>.Instance.SetActionDone(Config.Tutorial.actionNames.CheerleaderReachedDesk);
					}
				}
				
				// Tell reservoir (if present) about new ground depth
				if (reservoirScript != null) {
					reservoirScript.SetReservoirDepth(uiTexture.depth);
				}
				
				// Away from home, a positive direction value switches to the stand animation with
				// direction 0.
				if (animationScript.GetCurrentDirecrtionValue() > 0 && !positionScript.isHomeCoordinate(targetCoordinate)) {
					animationScript.SetAnimation(Config.Animation.prefix.stand, 0);
				}
				
				if (Singleton<TutorialManager>.Instance.IsInTutorial() && characterMainController.GetUuid() == Config.Character.uuids.Nerd) {
					Singleton<TutorialManager>.Instance.CheckForConditionFulfilled(Config.Tutorial.actionNames.NerdReachedPosition, gameObject);
				}
				
				if (Singleton<TutorialManager>.Instance.IsInTutorial() && characterMainController.GetUuid() == Config.Character.uuids.Cheerleader) {
					Singleton<TutorialManager>.Instance.CheckForConditionFulfilled(Config.Tutorial.actionNames.CheerleaderReachedPosition, gameObject);
				}
				
				if (isCheatersClub) {
					// In the cheaters club the character faces waypoint 0 and keeps walking unless
					// SetMovingStatus returns true.
					float nextWaypointView					= animationScript.GiveViewDirection(coordinateWaypointList[0], true);
					if (!mainController.SetMovingStatus(status.TargetReached)) {
						animationScript.SetAnimation(Config.Animation.prefix.walk, nextWaypointView);
					}
				}
			}
			if (tag == "Teacher") {
				float nextWaypointView								= animationScript.GiveViewDirection(coordinateWaypointList[0]);
				// An interrupted teacher stands facing direction 70 instead of turning toward
				// waypoint 0.
				if (currentWayPointStatus == wayPointStatus.Interrupt) {
					nextWaypointView								= 70f;
					animationScript.SetAnimation(Config.Animation.prefix.stand, nextWaypointView);
				} else {
					SetViewPortFocus(nextWaypointView, true);
				}
			}
			// Only a Normal route resets the index to 0, so the next WayPointWalk starts the route
			// over.
			if (currentWayPointStatus == wayPointStatus.Interrupt) {
				mainController.SetMovingStatus(status.InterrupedTargetReached);
			} else if (currentWayPointStatus == wayPointStatus.BackToNormal) {
				mainController.SetMovingStatus(status.InterrupedBackReached);
				// BackToNormal keeps the index, so the character faces the tile at the current
				// index.
				float reachedTileViewDirection					= animationScript.GiveViewDirection(coordinateWaypointList[GetCurrentWayPointIndex()]);
				SetViewPortFocus(reachedTileViewDirection, true);
			} else {
				mainController.SetMovingStatus(status.TargetReached);
				currentWaypointIndex							= 0;
			}
		} else {
			// In cutscene mode, reaching the end only reports walkTargetReached and, when
			// standing, resets the stand direction to 0; the index is kept.
			ingameCutsceneCharacterScript.SetStatus(IngameCutsceneCharacterScript.characterStatus.walkTargetReached);
			if (animationScript.GetCurrentAnimationPrefix() == Config.Animation.prefix.stand) {
				animationScript.SetAnimation(Config.Animation.prefix.stand, 0);
			}
		}
		
	}
	
	/// <summary>
	/// Only positive directions move the view. When animation is requested, a non-positive
	/// direction still sets the walk animation with direction 0.
	/// </summary>
	void SetViewPortFocus (float viewDirection, bool animation = false) {
		if (viewDirection > 0) {
			if (viewScript != null) {
				viewScript.ViewPortFocus(viewDirection);
			}
			if (animation) {
				animationScript.SetAnimation(Config.Animation.prefix.walk, viewDirection);
			}
		} else if (animation) {
			animationScript.SetAnimation(Config.Animation.prefix.walk, 0);
		}
	}
	
	void WayPointMoving () {
		float walkSpeed													= 0;

		// Speed priority: a teacher skill that influences speed, then the per-waypoint list in
		// Normal mode, then moveSpeed.
		if (teacherScript != null && teacherScript.GetSkillComponent() != null && teacherScript.GetSkillComponent().HasMoveSpeedInfluence()) {
			walkSpeed														= teacherScript.GetSkillComponent().GetMoveSpeed();
		} else if (moveSpeedList != null && moveSpeedList.Count > 0 && currentWayPointStatus == WaypointScript.wayPointStatus.Normal) {
			// The speed list is indexed like the waypoints, so it needs an entry for each one.
			walkSpeed														= moveSpeedList[currentWaypointIndex];
		} else {
			walkSpeed														= moveSpeed;
		}

		// Outside the cheaters club, gadget factors multiply the speed. Party members use their
		// own factor by uuid; everything else uses the teacher factor. Speed 2 with factor 1.5
		// moves 3 units per unit of delta time.
		if (!isCheatersClub && Singleton<GadgetManager>.Instance.HasAttributeFactor(Config.Gadget.attribute.WalkSpeed)) {
			if (tag == "PartyMember") {
				walkSpeed													*= Singleton<GadgetManager>.Instance.GetWalkSpeedFactor(characterMainController.uuid);
			} else {
				walkSpeed													*= Singleton<GadgetManager>.Instance.GetTeacherWalkSpeedFactor();
			}
		}
		moveDirection													= targetPositionDelta.normalized * walkSpeed;
		bool isFrameRate												= false;
		// Only party members pass true to GetDeltaTime.
		if (tag == "PartyMember") {
			isFrameRate													= true;
		}
		transform.Translate(moveDirection * Singleton<TimeManager>.Instance.GetDeltaTime(isFrameRate), Space.Self);
	}
	
	public void SetPathfinderState (float duration, int amount) {
		isPathFinderActive												= true;
		// The duration counts from now, so calling this again pushes the deadline forward and
		// redraws the markings.
		this.duration													= Singleton<TimeManager>.Instance.GetTime() + duration;
		pathfinderWayPointAmount										= amount;
		SetPathfinderWayPoints(currentWaypointIndex);
	}
	
	void DeactivatePathfinder () {
		isPathFinderActive												= false;
		pathfinderWayPointAmount										= 0;
		ResetPathFinderWayPoints();
	}
	
	/// <summary>
	/// Redraws the markings from wayPointIndex, wrapping past the end. With 4 waypoints, index 3
	/// and amount 2, tiles 3 and 0 are marked, with arrows 3→0 and 0→1.
	/// </summary>
	public void SetPathfinderWayPoints (int wayPointIndex, int plusAmount = 0) {
		ResetPathFinderWayPoints();
		for (int i=0; i<pathfinderWayPointAmount+plusAmount; i++) {
			int coordinateIndex											= 0;
			int nextCoordinateIndex										= 0;
			if (wayPointIndex+i <= coordinateWaypointList.Count-1) {
				coordinateIndex											= wayPointIndex + i;
			} else {
				// Subtracting the count once wraps indices just past the end back to the start.
				coordinateIndex											= wayPointIndex + i - coordinateWaypointList.Count;
			}
			if (coordinateIndex+1 <= coordinateWaypointList.Count-1) {
				nextCoordinateIndex										= coordinateIndex + 1;
			} else {
				nextCoordinateIndex										= (coordinateIndex+1) - coordinateWaypointList.Count;
			}
			Vector2 coordinate											= coordinateWaypointList[coordinateIndex];
			// Markings always come from the classroom map named "Map", whatever mapIndexList
			// holds.
			MapTileScript mapTileScript									= Singleton<ClassroomRendererManager>.Instance.GetMap("Map").GetTileScript(coordinate);
			mapTileScript.SetEffectWithoutFade(MapTileScript.effect.Yellow, GetPathFinderDirectionArrow(coordinateWaypointList[coordinateIndex], coordinateWaypointList[nextCoordinateIndex]));	
			pathfinderWayPointList.Add(mapTileScript);
		}
	}
	
	MapTileScript.subEffect GetPathFinderDirectionArrow (Vector2 startCoordinate, Vector2 targetCoordinate) {
		// The arrow follows a step along one axis. Diagonal or identical coordinates fall back to
		// UpLeft, the same as decreasing x.
		if (startCoordinate.x == targetCoordinate.x && startCoordinate.y > targetCoordinate.y) {
			return MapTileScript.subEffect.DistributionLinkArrowDownLeft;
		} else if (startCoordinate.x == targetCoordinate.x && startCoordinate.y < targetCoordinate.y) {
			return MapTileScript.subEffect.DistributionLinkArrowUpRight;
		} else if (startCoordinate.x > targetCoordinate.x && startCoordinate.y == targetCoordinate.y) {
			return MapTileScript.subEffect.DistributionLinkArrowUpLeft;
		} else if (startCoordinate.x < targetCoordinate.x && startCoordinate.y == targetCoordinate.y) {
			return MapTileScript.subEffect.DistributionLinkArrowDownRight;
		}
		return MapTileScript.subEffect.DistributionLinkArrowUpLeft;
	}
	
	void ResetPathFinderWayPoints () {
		for (int i=0; i<pathfinderWayPointList.Count; i++) {
			// Every marked tile's effect is cleared before the list empties, so stale arrows do
			// not remain.
			pathfinderWayPointList[i].SetEffectWithoutFade(MapTileScript.effect.None, MapTileScript.subEffect.None);
		}
		pathfinderWayPointList.Clear();
	}
	
	public void NewMapTileReached (MapTileScript mapTileScript) {
		positionScript.SetPositionCoordinates(mapTileScript.GetCoordinate());
	}
	
	public int GetCurrentWayPointIndex () {
		return currentWaypointIndex;
	}
	
	public void AbortWaypointWalk () {
		// Shrinks the route to the current waypoint alone, so the next walk ends there and runs
		// the last-waypoint handling.
		List<Vector2> shortWaypointList = new List<Vector2>();
		shortWaypointList.Add(coordinateWaypointList[currentWaypointIndex]);
		if (mapIndexList.Count > 0) {
			// The map list is trimmed first because SetWayPointList reads it while converting
			// positions.
			mapIndexList = new List<string>() { mapIndexList[currentWaypointIndex] };
		}
		SetWayPointList(shortWaypointList);
	}
}
