/*
 * Lets the player drag a character to draw a movement path across map tiles, and, during cheater
 * placement, drag it onto another seat. OnTouchDown and OnTouchUp are subscribed to the touch
 * manager in Start and bracket each gesture through isTouchDown. While the game runs, Update draws
 * the path tile by tile into movePath and lastMapTile. While the game is paused, Update tracks a
 * placement target under the pointer instead. On release, the path is handed to the waypoint
 * component, or the character is placed on the target. Touch state is set to DrawMovement once a
 * drag passes the movement threshold and is reset when the path is executed or aborted.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Collections;

public class DragScript : CCMonoBehaviour {
	public GameObject drawMovementGhost;
	public GameObject dragPlacementGhost;

	private CharacterMainController characterMainController;
	private CharacterStatusScript characterStatusScript;
	private PositionScript positionScript;
	/// <summary>
	/// Seat object under the pointer during a placement drag; it is consumed and cleared on touch
	/// up.
	/// </summary>
	private GameObject placementTarget;
	/// <summary>
	/// Tile coordinates of the drawn path in order, starting with the first tile accepted; back
	/// steps truncate it and ResetTilePath empties it.
	/// </summary>
	private List<Vector2> movePath = new List<Vector2>();
	private UISprite dragPlacementGhostTexture;

	/// <summary>
	/// Set only when the touch began on this character's collider and the character could start a
	/// drag, so every other instance ignores the shared touch-up event.
	/// </summary>
	private bool isTouchDown = false;

	/// <summary>
	/// Pointer position at touch down: the raw pointer in cheater placement, otherwise the offset
	/// position, so it matches the kind of position IsRealDragging compares against.
	/// </summary>
	private Vector3 mousePositionClicked;
	/// <summary>
	/// Screen-space gap from the pointer to the character's tile at touch down; adding it to the
	/// pointer makes dragging start exactly at the tile.
	/// </summary>
	private Vector3 mousePositionOffset;

	/// <summary>
	/// Tile most recently added to the path, or null before the first step; IsPossibleStep measures
	/// adjacency from it.
	/// </summary>
	private MapTileScript lastMapTile;

	private void Start() {
		characterMainController = (CharacterMainController) gameObject.GetComponent("CharacterMainController");
		characterStatusScript = characterMainController.GetCharacterStatusScript();
		positionScript = characterMainController.GetPositionScript();
		dragPlacementGhostTexture = (UISprite)dragPlacementGhost.GetComponent("UISprite");

		Singleton<TouchManager>.Instance.OnTouchDown += OnTouchDown;
		Singleton<TouchManager>.Instance.OnTouchUp += OnTouchUp;
	}

	/// <summary>
	/// When paused, only placement drags run, using raw pointer distance and never in Advanced
	/// missions. When running, path drawing needs the tutorial gate to pass and the character to be
	/// neither moving nor blocked.
	/// </summary>
	private void Update() {
		if(Singleton<GameManager>.Instance.IsPaused()) {
			if(isTouchDown && Singleton<TouchStateManager>.Instance.IsCurrentState(TouchStateManager.states.CheaterPlacement) && IsRealDragging(false) && Singleton<GameManager>.Instance.GetMissionStorage().GetMissionType() != Config.Mission.types.Advanced) {
	   			ProcessDragging();
	   		}
		}
		else {
			// Outside the tutorial, dragging is always allowed; inside it, only at the listed
			// steps when the tutorial permits this object's name, and at step 1_3_1 only while the
			// character is not cheating.
			if(!Singleton<TutorialManager>.Instance.IsInTutorial() || (Singleton<TutorialManager>.Instance.IsInTutorial() && Singleton<TutorialManager>.Instance.IsActionAllowed(name) && Singleton<TutorialManager>.Instance.IsStep("1_3_1") && !characterMainController.IsCheating()) || (Singleton<TutorialManager>.Instance.IsInTutorial() && Singleton<TutorialManager>.Instance.IsActionAllowed(name) && Singleton<TutorialManager>.Instance.IsStep("2_2_2")) || (Singleton<TutorialManager>.Instance.IsInTutorial() && Singleton<TutorialManager>.Instance.IsActionAllowed(name) && Singleton<TutorialManager>.Instance.IsStep("3_2_2")) || (Singleton<TutorialManager>.Instance.IsInTutorial() && Singleton<TutorialManager>.Instance.IsActionAllowed(name) && Singleton<TutorialManager>.Instance.IsStep("4_2_6")) || (Singleton<TutorialManager>.Instance.IsInTutorial() && Singleton<TutorialManager>.Instance.IsActionAllowed(name) && Singleton<TutorialManager>.Instance.IsStep("5_2_1"))) {
		   		SetTouchState();

		   		if(isTouchDown && Singleton<TouchStateManager>.Instance.IsCurrentState(TouchStateManager.states.DrawMovement) && !characterMainController.IsMoving() && !characterMainController.IsBlocked()) {	
		   			ProcessDraggingMovement();
		   		}
		   	}
		}
	}

	/// <summary>
	/// Enters DrawMovement only from the idle state, so a drag cannot start while another touch
	/// mode is active; other characters are faded at the same moment.
	/// </summary>
	private void SetTouchState() {
		if(!characterStatusScript.HasStatus(CharacterStatusScript.status.DistributionMember) && isTouchDown && Singleton<TouchStateManager>.Instance.IsIdle() && IsRealDragging()) {
			SetDrawTransparency(true);
			Singleton<TouchStateManager>.Instance.SetState(TouchStateManager.states.DrawMovement);
		}
	}

	/// <summary>
	/// Counts as a drag once the pointer moves at least one hundredth of the screen on either axis
	/// from where it was pressed.
	/// </summary>
	private bool IsRealDragging(bool normalized = true) {
		Vector3 distance = GetNormalizedMousePosition() - mousePositionClicked;
		if(!normalized) {
			distance = UnityEngine.Input.mousePosition - mousePositionClicked;
		}

		// Screen.width / 100 is integer division, e.g. 1920 wide gives 19, so a 19 pixel
		// horizontal move gives xDelta 1 and counts as a drag.
		float xDelta = Mathf.Abs(distance.x) / (UnityEngine.Screen.width / 100);
		float yDelta = Mathf.Abs(distance.y) / (UnityEngine.Screen.height / 100);

		if(xDelta >= 1f || yDelta >= 1f) {
			return true;
		}
		return false;
	}

	/// <summary>
	/// The touch manager raises this for every subscriber, so the instance id check restricts it to
	/// a touch on this character's collider; distribution members and moving or detected characters
	/// cannot start a drag.
	/// </summary>
	private void OnTouchDown(int instanceId) {
		if(!characterStatusScript.HasStatus(CharacterStatusScript.status.DistributionMember) && !characterMainController.IsMoving() && !characterMainController.IsDetected() && collider.GetInstanceID() == instanceId) {
			CalculateMousePositionOffset();

			isTouchDown = true;
			if(Singleton<TouchStateManager>.Instance.IsCurrentState(TouchStateManager.states.CheaterPlacement)) {
				mousePositionClicked = UnityEngine.Input.mousePosition;
			}
			else {
				mousePositionClicked = GetNormalizedMousePosition();
			}
		}
	}

	/// <summary>
	/// Example: tile at screen (400,300) and finger at (420,280) gives an offset of (-20,20), so
	/// the offset pointer starts at the tile itself.
	/// </summary>
	private void CalculateMousePositionOffset() {
		Vector3 characterScreenPosition = Camera.main.WorldToScreenPoint(positionScript.GetMapTileScript().transform.position);
		mousePositionOffset = characterScreenPosition - UnityEngine.Input.mousePosition;
	}

	private Vector3 GetNormalizedMousePosition() {
		return UnityEngine.Input.mousePosition + mousePositionOffset;
	}

	public void TriggerOnTouchDown() {
		OnTouchDown(collider.GetInstanceID());
	}

	/// <summary>
	/// Placement drags end by placing this character on the target, if one was found, through
	/// PlaceManager. Otherwise the fade and ghost are undone and the drawn path is executed, but
	/// only if the character is not already moving.
	/// </summary>
	private void OnTouchUp() {
		if(Singleton<TouchStateManager>.Instance.IsCurrentState(TouchStateManager.states.CheaterPlacement) && isTouchDown) {
			dragPlacementGhost.SetActive(false);
			if(placementTarget != null) {
				PositionScript positionScript = (PositionScript) placementTarget.GetComponent("PositionScript");
				Singleton<PlaceManager>.Instance.SetCharacterToPlace(gameObject);
				Singleton<PlaceManager>.Instance.PlaceCharacterToCoordinate(positionScript.GetMapCoordinate(), placementTarget);

				placementTarget = null;
			}
			isTouchDown = false;
		}
		else if(!characterMainController.IsMoving() && isTouchDown) {
			SetDrawTransparency(false);
			drawMovementGhost.SetActive(false);

			ExecuteMovement();

			isTouchDown = false;	
		}
	}

	private void RenderGhost() {
		if(!drawMovementGhost.activeSelf) {
			drawMovementGhost.SetActive(true);
		}
		drawMovementGhost.transform.position = Camera.main.ScreenToWorldPoint(GetNormalizedMousePosition());
	}

	private void RenderPlacementGhost() {
		if(!dragPlacementGhost.activeSelf) {
			dragPlacementGhost.SetActive(true);
		}
		dragPlacementGhost.transform.position = Camera.main.ScreenToWorldPoint(UnityEngine.Input.mousePosition);
	}

	private void SetPlacementGhostGraphic(bool state) {
		if(state) {
			dragPlacementGhostTexture.enabled = false;
			dragPlacementGhostTexture.enabled = true;
		}
		else {
			dragPlacementGhostTexture.enabled = true;
			dragPlacementGhostTexture.enabled = false;
		}
	}

	private void ProcessDragging() {
		RaycastHit hit;
		// Uses the raw pointer rather than the offset one, so the ghost and ray follow the finger.
		// A ray that hits nothing on the game layer leaves the current target unchanged.
		Ray ray = Camera.main.ScreenPointToRay(UnityEngine.Input.mousePosition);

		RenderPlacementGhost();
		// Only a PartyMember or EmptyPlace other than this character becomes the target, and the
		// ghost graphic is only refreshed when the target changes.
		if(Physics.Raycast(ray, out hit, Mathf.Infinity, Config.Layer.game)) {
			if((hit.collider.tag == "PartyMember" || hit.collider.tag == "EmptyPlace") && gameObject.GetInstanceID() != hit.collider.gameObject.GetInstanceID()) {
				if(placementTarget == null || placementTarget.GetInstanceID() != hit.collider.gameObject.GetInstanceID()) {
					placementTarget = hit.collider.gameObject;	
					SetPlacementGhostGraphic(true);
				}
			}
			else {
				if(placementTarget != null) {
					SetPlacementGhostGraphic(false);
					placementTarget = null;
				}
			}
		}
	}

	/// <summary>
	/// Acts only when the pointer enters a different tile. Adjacent tiles and tiles already in the
	/// path are added directly. A jump over several tiles is filled in with a computed path from
	/// the last tile, or from the character's own tile if nothing was drawn yet.
	/// </summary>
	private void ProcessDraggingMovement() {
		RaycastHit hit;
		Ray ray = Camera.main.ScreenPointToRay(GetNormalizedMousePosition());

		RenderGhost();
		if(Physics.Raycast(ray, out hit, Mathf.Infinity, Config.Layer.classroomMapTile)) {
			if(hit.collider.tag == "MapTile") {
				if(lastMapTile == null || lastMapTile.collider.GetInstanceID() != hit.collider.GetInstanceID()) {
					MapTileScript mapTileScript = hit.collider.GetComponent<MapTileScript>();
					if(IsPossibleStep(mapTileScript) || IsBackStep(mapTileScript)) {
						DrawMovementPath(mapTileScript);
					}
					else {
						if(lastMapTile != null) {
							InterpolateSteps(mapTileScript, lastMapTile.GetCoordinate());
						}
						else {
							InterpolateSteps(mapTileScript, positionScript.GetMapCoordinate());
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Despite its name, targetCoordinate is the start of the gap and the hovered tile is its end.
	/// Each path node is converted to a row and column through the grid index and drawn in order. A
	/// blocked hovered tile is skipped unless it is the character's home.
	/// </summary>
	private void InterpolateSteps(MapTileScript mapTileScript, Vector2 targetCoordinate) {
		MapTileScript targetMapTileScript;
		Vector2 currentCoordinate = mapTileScript.GetCoordinate();
		if(!mapTileScript.IsBlocked() || currentCoordinate == positionScript.GetHomeCoordinate()) {
			ArrayList pathCoordinates = Helper.GetMapTilePath(targetCoordinate, currentCoordinate);
			if(pathCoordinates != null && pathCoordinates.Count > 0) {		
				for(int i=0; i<pathCoordinates.Count; i++) {
					MapNode mapNode = (MapNode) pathCoordinates[i];
					int gridIndex = Singleton<MapGridManagerIso>.Instance.GetGridIndex(mapNode.position);
    				int row = Singleton<MapGridManagerIso>.Instance.GetRow(gridIndex);
    				int column = Singleton<MapGridManagerIso>.Instance.GetColumn(gridIndex);

    				targetMapTileScript = Singleton<ClassroomRendererManager>.Instance.GetMap("Map").GetTileScript(new Vector2(row, column));			
					DrawMovementPath(targetMapTileScript);
				}
			}
		}
	}

	/// <summary>
	/// The previous end tile is demoted to a plain path tile before the new tile is marked as the
	/// target. Re-entering an earlier tile first cuts the path back to just before it, so the tile
	/// is then appended again as the new end.
	/// </summary>
	private void DrawMovementPath(MapTileScript mapTileScript) {
		if(lastMapTile != null) {
			lastMapTile.SetStatus(MapTileScript.status.MovementPath);
			if(IsBackStep(mapTileScript)) {
				ExecuteBackStep(mapTileScript);
			}
		}

		movePath.Add(mapTileScript.GetCoordinate());
		mapTileScript.SetStatus(MapTileScript.status.MovementTarget);
		MasterAudio.FireCustomEvent("MovementMapTileDraw");

		lastMapTile = mapTileScript;
	}

	private bool IsBackStep(MapTileScript mapTileScript) {
		return movePath.Contains(mapTileScript.GetCoordinate());
	}

	/// <summary>
	/// Example: path [A,B,C] and the pointer returns to B gives index 1, so B and C are reset and
	/// removed, leaving [A] before DrawMovementPath appends B again.
	/// </summary>
	private void ExecuteBackStep(MapTileScript mapTileScript) {
		int index = movePath.IndexOf(mapTileScript.GetCoordinate());
		MapTileScript backMapTileScript;
		for(int i=index; i<movePath.Count; i++) {
			backMapTileScript = Singleton<ClassroomRendererManager>.Instance.GetMap("Map").GetTileScript(movePath[i]);
			backMapTileScript.Reset();
		}
		movePath.RemoveRange(index, movePath.Count - index);
	}

	/// <summary>
	/// An empty path does nothing and leaves the touch state as it is; any other path ends by
	/// resetting the DrawMovement state.
	/// </summary>
	private void ExecuteMovement() {
		if(movePath.Count > 0) {
			// A path of a single tile is just the starting tile, so nothing moves and that tile is
			// cleared; longer paths are dimmed to half alpha and handed to the waypoint component.
			if(movePath.Count > 1) {
				for(int i=0; i<movePath.Count; i++) {
					Singleton<ClassroomRendererManager>.Instance.GetMap("Map").GetTileScript(movePath[i]).SetColorAlpha(0.5f);
				}
			
				lastMapTile.SetStatus(MapTileScript.status.MovementTarget);

				WaypointScript waypointScript = (WaypointScript) gameObject.GetComponent("WaypointScript");
				waypointScript.SetWayPointList(movePath);
				
				// When the character leaves its home seat, the empty desk object is shown and the
				// classroom is told a desk is being left.
				if(((PositionScript) gameObject.GetComponent("PositionScript")).CheckForHome()) {
					((EmptyCheaterPlaceScript) gameObject.GetComponent("EmptyCheaterPlaceScript")).SetEmptyPlaceStatus(true);
					Singleton<ClassroomManager>.Instance.SetLeavingDeskStatus();
				}

				characterMainController.SetMovingStatus(WaypointScript.status.PathReady);
			}
			else {
				ResetTilePath();
			}
			
			Singleton<TouchStateManager>.Instance.ResetState(TouchStateManager.states.DrawMovement);
		}
	}

	/// <summary>
	/// Returns every path tile to its default look and clears the path, so the next drag starts
	/// from the character's own tile again.
	/// </summary>
	public void ResetTilePath() {
		for(int i=0; i<movePath.Count; i++) {
			Singleton<ClassroomRendererManager>.Instance.GetMap("Map").GetTileScript(movePath[i]).Reset();
		}
		movePath.Clear();
		lastMapTile = null;
	}

	/// <summary>
	/// The first step must be the character's current tile. Later steps must be unblocked, or the
	/// home tile, and exactly one unit away on one axis from the last tile. Example: last tile
	/// (3,4) accepts (3,5), (3,3), (2,4) and (4,4), but rejects the diagonal (4,5).
	/// </summary>
	private bool IsPossibleStep(MapTileScript mapTileScript) {
		Vector2 targetCoordinate = mapTileScript.GetCoordinate();
		
		if(lastMapTile == null) {
			if(targetCoordinate == positionScript.GetMapTileScript().GetCoordinate()) {
				return true;
			}
			return false;
		}
		else if((!mapTileScript.IsBlocked() || targetCoordinate == positionScript.GetHomeCoordinate())) {
			Vector2 currentCoordinate = lastMapTile.GetCoordinate();
			if((targetCoordinate.x == currentCoordinate.x && (targetCoordinate.y - 1 == currentCoordinate.y || targetCoordinate.y + 1 == currentCoordinate.y)) || (targetCoordinate.y == currentCoordinate.y && (targetCoordinate.x - 1 == currentCoordinate.x || targetCoordinate.x + 1 == currentCoordinate.x))) {
				return true;
			}
		}

		return false;
	}

	/// <summary>
	/// Skips the teacher. Characters with a controller are faded unless their uuid equals this
	/// character's. Entries without a controller, or with this character's uuid, are faded only if
	/// not tagged PartyMember.
	/// </summary>
	private void SetDrawTransparency(bool status) {
		for(int i=0; i<Singleton<ClassroomRendererManager>.Instance.characterList.Count; i++) {
			GameObject target = Singleton<ClassroomRendererManager>.Instance.characterList[i];
			if(target != null && target.tag != "Teacher") {
				if(target.GetComponent<CharacterMainController>() != null && ((CharacterMainController) gameObject.GetComponent("CharacterMainController")).uuid != target.GetComponent<CharacterMainController>().uuid) {
					SetTransparencyValue(target, status);
				}
				else {
					if(target.tag != "PartyMember") {
						SetTransparencyValue(target, status);
					}
				}
			}
		}
	}

	/// <summary>
	/// A UITexture on the object wins over a UISprite. When the object has neither, the texture
	/// referenced by its AnimationScript is used. Only alpha changes: 0.5 while drawing, 1
	/// otherwise.
	/// </summary>
	private void SetTransparencyValue(GameObject target, bool status) {
		UISprite uiSpriteComponent = target.GetComponent<UISprite>();
		UITexture uiTextureComponent = target.GetComponent<UITexture>();
		if(uiTextureComponent == null && uiSpriteComponent == null) {
			uiTextureComponent = target.GetComponent<AnimationScript>().uiTextureComponent;
		}

		Color color;
		if(uiTextureComponent == null) {
			color = uiSpriteComponent.color;
		}
		else {
			color = uiTextureComponent.color;
		}

		if(status) {
			color.a = 0.5f;
		}
		else {
			color.a = 1f;
		}

		if(uiTextureComponent == null) {
			uiSpriteComponent.color = color;
		}
		else {
			uiTextureComponent.color = color;
		}
	}

	/// <summary>
	/// Undoes everything a path drag set up: touch flag, touch state, fading, ghost and the marked
	/// tiles.
	/// </summary>
	public void Abort() {
		isTouchDown = false;
		Singleton<TouchStateManager>.Instance.ResetState(TouchStateManager.states.DrawMovement);
		SetDrawTransparency(false);
		drawMovementGhost.SetActive(false);
		ResetTilePath();
	}

	/// <summary>
	/// A UnityException raised while unsubscribing from the touch manager is swallowed, so
	/// destruction continues.
	/// </summary>
	private void OnDestroy() {
		try {
			Singleton<TouchManager>.Instance.OnTouchDown -= OnTouchDown;
			Singleton<TouchManager>.Instance.OnTouchUp -= OnTouchUp;
		}
		catch (UnityException) {

		}
	}
}
