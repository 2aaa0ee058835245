/*
 * Runs a skill in which this character links a chain of nearby classmates by tapping them and then
 * repeatedly sends a package along that chain to an "Employer" at its end, moving test points from
 * its own reservoir into the target's needs. Execute enters the tap-selection touch state and
 * highlights candidates near the last chain member; Update raycasts each tap into
 * HandleRaycastHit, which grows or cuts the chain through AddToLinkedList and
 * RemoveFromLinkedList. Adding an Employer runs A* over the linked members' tiles, and on success
 * StartMovingInformationPackage sets distributing so Update calls MovePackage every frame.
 * MovePackage walks the waypoints, waits at threatened or lovely members, pushes points at the end
 * of each trip through CheckForPushing, and calls Abort once the target needs nothing more. Abort
 * is the shared teardown that clears the chain, the highlight set, text effects and indices, and
 * Pause and Resume freeze and continue a running trip.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using DarkTonic.MasterAudio;

/// <summary>
/// Skill distribution link controller class.
/// </summary>
public class SkillDistributionLinkController : SkillDistributionLinkStorage, ISkillController {

	/// <summary>
	/// Cached by the Instance getter, which fills it lazily with FindObjectOfType the first time it
	/// is read while still null.
	/// </summary>
	private static SkillDistributionLinkController instance;
	/// <summary>
	/// True while the package is travelling; StartMovingInformationPackage sets it, Pause and Abort
	/// clear it, and Update moves the package only while it is set.
	/// </summary>
	private bool distributing = false;
	/// <summary>
	/// Skill-level pause flag, separate from the game pause; set by Pause, cleared by Resume,
	/// Execute and Abort, and read through IsPaused.
	/// </summary>
	private bool paused = false;
	/// <summary>
	/// Set when the package completes a trip so it waits at the start; Update clears it once the
	/// time reaches endOfDistributionDelay.
	/// </summary>
	private bool nextPackagePause = false;

	/// <summary>
	/// Map coordinates of the path from this character to the target, one entry per A* step, built
	/// by GenerateDistributionWaypointList.
	/// </summary>
	private List<Vector2> waypointList;
	/// <summary>
	/// Index of the waypoint the package is heading to; MovePackage advances it on arrival and
	/// wraps it to 0 after the last one.
	/// </summary>
	private int currentWaypointIndex;
	private GameObject package;
	private PositionScript packagePositionScript;
	/// <summary>
	/// Points carried per delivery; Awake seeds it with GetPackageTestPointAmount and
	/// CheckForPushing lowers it to what the target needs and the reservoir holds.
	/// </summary>
	private int packageAmount;
	/// <summary>
	/// Category delivered by the next push; reset to A on a fresh start and replaced by
	/// CheckForPushing.
	/// </summary>
	private Config.Classroom.testPointCategories packageTestPointCategory;
	/// <summary>
	/// Together with packageWaypointCount, used by the path-describer and direction helpers to
	/// index packageMapTileScriptList; Pause rebuilds both from the tile list.
	/// </summary>
	private int packageWaypointIndex;
	private int packageWaypointCount;

	/// <summary>
	/// The Employer that closes the chain; set in AddToLinkedList before the path is generated.
	/// </summary>
	private GameObject target;
	
	private TestPointNeedsScript targetTestPointNeedsScript;
	private ReservoirScript reservoirScript;
	private VisualEffectScript visualEffectScript;
	private CharacterMainController characterMainController;
	private DistributionLinkButtonsScript distributionLinkButtonsScript;
	private AnimationScript animationScript;
	/// <summary>
	/// The three times below are in TimeManager's clock; movement or release waits until the
	/// current time is at or past them.
	/// </summary>
	private float endOfThreatenDelay = 0f;
	private float endOfLovelyDelay = 0f;
	private float endOfDistributionDelay = 0f;

	private UISprite packageUISprite;
	/// <summary>
	/// Centre of the range-2 candidate search, kept on the coordinate of the last member in the
	/// chain.
	/// </summary>
	private Vector2 distributionMemberSelectionCoordinate;
	private PositionScript positionScript;
	/// <summary>
	/// Member object name to home coordinate; handed to MapGridManagerIso.Initialize as the cells
	/// the path may use, and read back to turn path cells into coordinates.
	/// </summary>
	private Dictionary<string, Vector2> linkedUser = new Dictionary<string, Vector2>();
	/// <summary>
	/// Chain members in selection order; the order drives truncation in HandleRaycastHit and the
	/// "go" texts at start.
	/// </summary>
	private List<VisualEffectScript> linkedUserIndex = new List<VisualEffectScript>();
	/// <summary>
	/// Charming components keyed by member coordinate so MovePackage can check for threaten or
	/// lovely delays when the package reaches that tile.
	/// </summary>
	private Dictionary<Vector2, CharmingScript> linkedCharmingScripts = new Dictionary<Vector2, CharmingScript>();
	/// <summary>
	/// Currently highlighted candidates keyed by instance ID; only taps on an object in this set
	/// are handled, any other tap aborts.
	/// </summary>
	private Dictionary<int, VisualEffectScript> possibleDistributionMember = new Dictionary<int, VisualEffectScript>();
	private List<MapTileScript> packageMapTileScriptList = new List<MapTileScript>();
	/// <summary>
	/// Effect text by its own object ID; characterEffectList below maps a character's instance ID
	/// to the ID of its effect text, so each character has at most one.
	/// </summary>
	private Dictionary<int, EffectText> effectList = new Dictionary<int, EffectText>();
	private Dictionary<int, int> characterEffectList = new Dictionary<int, int>();

	/// <summary>
	/// Prevents a default instance of the <see cref="SkillDistributionLinkController"/> class from being created.
	/// </summary>
	private SkillDistributionLinkController() {}

	/// <summary>
	/// Gets the instance.
	/// </summary>
	/// <value>
	/// The instance.
	/// </value>
	public static SkillDistributionLinkController Instance {
		get {
			// Resolved only while the cached reference is null, so later reads skip the scene
			// search.
			if (instance == null) {
				instance = FindObjectOfType(typeof(SkillDistributionLinkController)) as SkillDistributionLinkController;
			}
			return instance;
		}
	}

	/// <summary>
	/// Raises the awake event.
	/// </summary>
	protected override void Awake() {
		// The component lookups below must all succeed on this GameObject; InitializePackage and
		// InitializeButtons run last because they need characterMainController.
		base.Awake();
		// Initial package size, which CheckForPushing overwrites before each delivery.
		packageAmount = GetPackageTestPointAmount();
		characterMainController = GetComponent<CharacterMainController>();
		visualEffectScript = characterMainController.GetVisualEffectScript();
		animationScript = characterMainController.GetAnimationScript();
		reservoirScript = GetComponent<ReservoirScript>();
		positionScript = characterMainController.GetPositionScript();
		// Creates the hidden package object once, for reuse by every distribution.
		InitializePackage();
		InitializeButtons();
	}

	/// <summary>
	/// Raises the update event.
	/// </summary>
	private void Update() {
		// While the game is paused nothing here runs, neither package movement nor tap handling.
		if (!Singleton<GameManager>.Instance.IsPaused()) {
			// Movement needs an active distribution, no wait between trips, no skill pause and
			// both member delays expired; MovePackage is called once per qualifying frame.
			if (
				distributing
				&& !nextPackagePause
				&& !IsPaused()
				&& endOfThreatenDelay <= Singleton<TimeManager>.Instance.GetTime()
				&& endOfLovelyDelay <= Singleton<TimeManager>.Instance.GetTime()
			) {
				MovePackage();
			}

			// Ends the wait between trips, so the next frame starts moving again from the first
			// waypoint.
			if (nextPackagePause && endOfDistributionDelay <= Singleton<TimeManager>.Instance.GetTime()) {
				nextPackagePause = false;
			}

			// Taps count only in the selection state set by Execute; StartMovingInformationPackage
			// switches to Idle, so taps during a running trip are not handled here.
			if (Singleton<TouchStateManager>.Instance.IsCurrentState(TouchStateManager.states.SkillDistributionLink) && Input.GetMouseButtonDown(0)) {
				Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
				RaycastHit hit;
				// The raycast only hits colliders on the game layer.
				if (Physics.Raycast(ray, out hit, Mathf.Infinity, Config.Layer.game)) {
					// A hit on a highlighted candidate is handled; any other hit, or no hit at
					// all, aborts the whole skill and clears the chain.
					if (IsValidDistributionMember(hit.collider.gameObject.GetInstanceID())) {
						HandleRaycastHit(hit.collider.gameObject);
					} else {
						Abort();
					}
				} else {
					Abort();
				}
			}
		}
	}

	/// <summary>
	/// Package reached new map tile.
	/// </summary>
	/// <param name='mapTileScript'>
	/// The current map tile script.
	/// </param>
	public void PackageReachedNewMapTile(MapTileScript mapTileScript) {
	}

	/// <summary>
	/// Waits, then swaps the tile at the given list index to its "End" sprite by appending "End" to
	/// the current sprite name and removing "EffectMapTile"; if the name parses to None the tile
	/// stays unchanged. The parameter shadows the field of the same name, and the last tile in the
	/// list is never changed by this check.
	/// </summary>
	private IEnumerator ShowMapTileEnding(int packageWaypointCount, float waitSeconds) {
		yield return new WaitForSeconds(waitSeconds);
		if (packageWaypointCount < packageMapTileScriptList.Count - 1) {
			MapTileScript mapTileScript = packageMapTileScriptList[packageWaypointCount];
			string subEffectName = (
				mapTileScript.visualSubEffect.spriteName + "End"
			).Replace("EffectMapTile", string.Empty);

			MapTileScript.subEffect subEffect = Parse.StringToEnum<MapTileScript.subEffect>(subEffectName, MapTileScript.subEffect.None);
			if (subEffect != MapTileScript.subEffect.None) {
				mapTileScript.SetVisualSubEffectSprite(subEffect);
			}
		}
	}

	/// <summary>
	/// Is the package path a curve?
	/// </summary>
	/// <param name='mapTileScriptCoordinate'>
	/// Map tile script coordinate.
	/// </param>
	/// <param name='packageWaintCountSubtractor'>
	/// Package waint count subtractor.
	/// </param>
	private bool IsPackagePathACurve(Vector2 mapTileScriptCoordinate, int packageWaintCountSubtractor) {
		// Looks the given number of entries back in the tile list and reports a curve when the
		// coordinate differs from that tile on both axes; for example (3,4) against (2,5) gives
		// (1,-1), a curve, while (3,4) against (3,2) is straight. Too short a list gives false,
		// which also keeps the index from going negative.
		if (packageWaypointCount >= packageWaintCountSubtractor) {
			MapTileScript mapTileScript = packageMapTileScriptList[packageWaypointCount-packageWaintCountSubtractor];
			Vector2 mapTileScriptCoordinateDifference = (mapTileScriptCoordinate - mapTileScript.GetCoordinate());
			if (mapTileScriptCoordinateDifference.x != 0 && mapTileScriptCoordinateDifference.y != 0) {
				return true;
			}
		}

		return false;
	}

	/// <summary>
	/// Gets the map tile effect.
	/// </summary>
	/// <returns>
	/// The map tile effect.
	/// </returns>
	private MapTileScript.effect GetMapTileEffect() {
		// Every path tile uses the same effect.
		return MapTileScript.effect.DistributionLink1;
	}

	/// <summary>
	/// Gets the map tile sub effect.
	/// </summary>
	/// <returns>
	/// The map tile sub effect.
	/// </returns>
	/// <param name='mapTileScript'>
	/// Map tile script.
	/// </param>
	/// <param name='describer'>
	/// Describer.
	/// </param>
	/// <param name='ignoreDirection'>
	/// Ignore direction.
	/// </param>
	private MapTileScript.subEffect GetMapTileSubEffect(MapTileScript mapTileScript, string describer = null, bool ignoreDirection = false) {
		// Builds an enum name as uuid + describer + direction; with ignoreDirection the direction
		// stays null, and string concatenation treats null as empty, so only uuid + describer is
		// parsed, as Pause does with "Pause".
		string direction = null;
		if (describer == null) {
			describer = GetPackagePathDescriber(mapTileScript);
		}

		if (!ignoreDirection) {
			direction = GetPackagePathDirection(mapTileScript.GetCoordinate(), waypointList[packageWaypointIndex], describer);
		}

		return Parse.StringToEnum<MapTileScript.subEffect>(uuid + describer + direction);
	}

	/// <summary>
	/// Gets the package path describer.
	/// </summary>
	/// <param name='mapTileScript'>
	/// Map tile script.
	/// </param>
	private string GetPackagePathDescriber(MapTileScript mapTileScript) {
		// Falls back to "Arrow"; with a single counted tile it is "StartArrow". A tile other than
		// the newest counted one is "Start" when two are counted, "CurveFinished" when the newest
		// tile and the one three back form a curve, otherwise "Middle". The newest tile becomes
		// "Curve" when the next waypoint and the tile two back form a curve, and stays "Arrow" if
		// not.
		string describer = "Arrow";

		if (packageWaypointCount == 1) {
			describer = "StartArrow";
		} else {
			// Current map tile.
			if (mapTileScript.GetInstanceID() != packageMapTileScriptList[packageWaypointCount-1].GetInstanceID()) {
				// Start.
				if (packageWaypointCount == 2) {
					describer = "Start";
				// Curve finished.
				} else if (IsPackagePathACurve(packageMapTileScriptList[packageWaypointCount-1].GetCoordinate(), 3)) {
					describer = "CurveFinished";
				// Middle.
				} else {
					describer = "Middle";
				}
			// Package target.
			} else if (IsPackagePathACurve(waypointList[packageWaypointIndex], 2)) {
				// Curve.
				describer = "Curve";
			}
		}

		return describer;
	}

	/// <summary>
	/// Gets the package path direction.
	/// </summary>
	/// <param name='mapTileCoordinate1'>
	/// Map tile coordinate1.
	/// </param>
	/// <param name='mapTileCoordinate2'>
	/// Map tile coordinate2.
	/// </param>
	/// <param name='describer'>
	/// Describer.
	/// </param>
	private string GetPackagePathDirection(Vector2 mapTileCoordinate1, Vector2 mapTileCoordinate2, string describer) {
		// Direction comes from coordinate1 minus coordinate2; when they coincide, the tile two
		// back in the list stands in for coordinate1.
		Vector2 mapTileCoordinateDifference = mapTileCoordinate1 - mapTileCoordinate2;
		string direction = string.Empty;
		if (mapTileCoordinateDifference.x == 0 && mapTileCoordinateDifference.y == 0) {
			mapTileCoordinate1 = packageMapTileScriptList[packageWaypointCount-2].GetCoordinate();
			mapTileCoordinateDifference = mapTileCoordinate1 - mapTileCoordinate2;
		}

		// Only pure single-axis differences are named, so a diagonal difference leaves the
		// direction empty; for example (5,3) minus (5,4) gives (0,-1), which is UpRight.
		if (IsDownLeft(mapTileCoordinateDifference)) {
			direction = "DownLeft";
		} else if (IsUpRight(mapTileCoordinateDifference)) {
			direction = "UpRight";
		} else if (IsUpLeft(mapTileCoordinateDifference)) {
			direction = "UpLeft";
		} else if (IsDownRight(mapTileCoordinateDifference)) {
			direction = "DownRight";
		}

		// For curves a second direction is appended from a tile further back, measured against
		// coordinate1; for example a DownLeft difference followed by a DownRight after-difference
		// yields "DownLeftDownRight".
		if (describer == "Curve" || describer == "CurveFinished") {
			Vector2 mapTileCoordinateAfter;
			if (describer == "CurveFinished") {
				// A finished curve looks three entries back and a running curve two, matching the
				// offsets used in GetPackagePathDescriber.
				mapTileCoordinateAfter = packageMapTileScriptList[packageWaypointCount-3].GetCoordinate();
			} else {
				mapTileCoordinateAfter = packageMapTileScriptList[packageWaypointCount-2].GetCoordinate();
			}

			Vector2 mapTileCoordinateAfterDifference = mapTileCoordinateAfter - mapTileCoordinate1;
			if (
				(IsDownLeft(mapTileCoordinateDifference) && IsDownRight(mapTileCoordinateAfterDifference))
				|| (IsUpRight(mapTileCoordinateDifference) && IsDownRight(mapTileCoordinateAfterDifference))
			) {
				direction += "DownRight";
			} else if (
				(IsUpLeft(mapTileCoordinateDifference) && IsUpRight(mapTileCoordinateAfterDifference))
				|| (IsDownRight(mapTileCoordinateDifference) && IsUpRight(mapTileCoordinateAfterDifference))
			) {
				direction += "UpRight";
			} else if (
				(IsDownLeft(mapTileCoordinateDifference) && IsUpLeft(mapTileCoordinateAfterDifference))
				|| (IsUpRight(mapTileCoordinateDifference) && IsUpLeft(mapTileCoordinateAfterDifference))
			) {
				direction += "UpLeft";
			} else if (
				(IsUpLeft(mapTileCoordinateDifference) && IsDownLeft(mapTileCoordinateAfterDifference))
				|| (IsDownRight(mapTileCoordinateDifference) && IsDownLeft(mapTileCoordinateAfterDifference))
			) {
				direction += "DownLeft";
			}
		}

		return direction;
	}

	/// <summary>
	/// Determines whether is down left the specified coordinateDiffernce.
	/// </summary>
	/// <returns>
	/// <c>true</c> if is down left the specified coordinateDiffernce; otherwise, <c>false</c>.
	/// </returns>
	/// <param name='coordinateDiffernce'>
	/// Coordinate diffence.
	/// </param>
	private bool IsDownLeft(Vector2 coordinateDiffernce) {
		// Magnitude is ignored: (0,3) counts as DownLeft just like (0,1), while any x change rules
		// it out.
		if (coordinateDiffernce.x == 0 && coordinateDiffernce.y > 0) {
			return true;
		}
		return false;
	}

	/// <summary>
	/// Determines whether is up right the specified coordinateDiffernce.
	/// </summary>
	/// <returns>
	/// <c>true</c> if is up right the specified coordinateDiffernce; otherwise, <c>false</c>.
	/// </returns>
	/// <param name='coordinateDiffernce'>
	/// Coordinate diffence.
	/// </param>
	private bool IsUpRight(Vector2 coordinateDiffernce) {
		// Mirror of IsDownLeft: x unchanged and y falling.
		if (coordinateDiffernce.x == 0 && coordinateDiffernce.y < 0) {
			return true;
		}
		return false;
	}

	/// <summary>
	/// Determines whether is up left the specified coordinateDiffernce.
	/// </summary>
	/// <returns>
	/// <c>true</c> if is up left the specified coordinateDiffernce; otherwise, <c>false</c>.
	/// </returns>
	/// <param name='coordinateDiffernce'>
	/// Coordinate diffence.
	/// </param>
	private bool IsUpLeft(Vector2 coordinateDiffernce) {
		// y unchanged and x rising.
		if (coordinateDiffernce.y == 0 && coordinateDiffernce.x > 0) {
			return true;
		}
		return false;
	}

	/// <summary>
	/// Determines whether is down right the specified coordinateDiffernce.
	/// </summary>
	/// <returns>
	/// <c>true</c> if is down right the specified coordinateDiffernce; otherwise, <c>false</c>.
	/// </returns>
	/// <param name='coordinateDiffernce'>
	/// Coordinate diffence.
	/// </param>
	private bool IsDownRight(Vector2 coordinateDiffernce) {
		// y unchanged and x falling.
		if (coordinateDiffernce.y == 0 && coordinateDiffernce.x < 0) {
			return true;
		}
		return false;
	}

	/// <summary>
	/// Determines whether this instance is paused.
	/// </summary>
	/// <returns>
	/// <c>true</c> if this instance is paused; otherwise, <c>false</c>.
	/// </returns>
	public bool IsPaused() {
		// Reports only the skill's own pause flag, not the game pause checked in Update.
		if (paused) {
			return true;
		}

		return false;
	}

	/// <summary>
	/// Pause this instance.
	/// </summary>
	public void Pause() {
		// Stopping clears distributing so Update no longer moves the package; the waypoint index
		// then steps back by one, clamped at 0, to the waypoint last reached, and the index after
		// it becomes packageWaypointIndex.
		MasterAudio.FireCustomEvent("DistributionLinkPause");
		this.paused = true;
		distributing = false;
		if (currentWaypointIndex > 0) {
			currentWaypointIndex = currentWaypointIndex-1;
		} else {
			currentWaypointIndex = 0;
		}
		packageWaypointCount = 0;
		packageWaypointIndex = currentWaypointIndex+1;

		// This local shadows the field; it is only true until the tile at the paused waypoint is
		// found, so packageWaypointCount ends as that tile's 1-based position, e.g. 3 when the
		// third tile matches.
		bool paused = true;
		foreach (MapTileScript mapTileScript in packageMapTileScriptList) {
			if (paused) {
				packageWaypointCount++;
			}

			// A tile at the paused coordinate shows the Pause variant; every other tile on the
			// path is cleared without fading.
			if (waypointList[currentWaypointIndex] == mapTileScript.GetCoordinate()) {
				paused = false;
				mapTileScript.SetEffectWithoutFade(MapTileScript.effect.DistributionLink1, GetMapTileSubEffect(mapTileScript, "Pause", true));
			} else {
				mapTileScript.SetEffectWithoutFade(MapTileScript.effect.None, MapTileScript.subEffect.None);
			}
		}
		
		// Snaps the package onto the paused waypoint and draws it 100 above that tile's depth.
		packagePositionScript.BeamToPosition(waypointList[currentWaypointIndex], false, false);
		packageUISprite.depth = Singleton<ClassroomRendererManager>.Instance.GetMap("Map").GetTileZIndex(waypointList[currentWaypointIndex]) + 100;
		animationScript.SetAnimation(Config.Animation.prefix.sit, 0);
	}

	/// <summary>
	/// Resume this instance.
	/// </summary>
	public void Resume() {
		// Clears the pause and restarts movement with withoutPositioning, so the package keeps its
		// beamed position and its current category instead of restarting at A from this
		// character's tile.
		MasterAudio.FireCustomEvent("DistributionLinkResume");
		paused = false;
		StartMovingInformationPackage(true);
		packageUISprite.depth = Singleton<ClassroomRendererManager>.Instance.GetMap("Map").GetTileZIndex(waypointList[currentWaypointIndex]) + 100;
	}

	/// <summary>
	/// Initializes the buttons.
	/// </summary>
	private void InitializeButtons() {
		// Cached once; Abort and StartMovingInformationPackage show, hide and reset these buttons.
		GameObject distributionLinkButtonContainer = characterMainController.distributionLinkButtonContainer;
		distributionLinkButtonsScript = distributionLinkButtonContainer.GetComponent<DistributionLinkButtonsScript>();
	}

	/// <summary>
	/// Initializes the package.
	/// </summary>
	private void InitializePackage() {
		// Loads the package prefab, parents it under the character root and copies that root's
		// scale, then keeps it inactive until a distribution starts.
		UnityEngine.Object prefab = Resources.Load("Prefabs/Effects/" + Config.Effects.uuids.DistributionLinkPackage);
		package = Instantiate(prefab) as GameObject;
		package.transform.parent = Singleton<ClassroomRendererManager>.Instance.rootCharacterObject.transform;
		package.transform.localScale = Singleton<ClassroomRendererManager>.Instance.rootCharacterObject.transform.localScale;
		packagePositionScript = package.GetComponent<PositionScript>();
		package.name = "DistributionPackage";
		package.tag = "InformationPackage";
		package.SetActive(false);
		packageUISprite = package.GetComponent<UISprite>();
		// Collider size is changed through Helper.AdjustColliderSize with 2000.
		Helper.AdjustColliderSize(package.collider, 2000);
	}

	/// <summary>
	/// Execute the skill.
	/// </summary>
	public void Execute() {
		// Enters the selection state, centres the candidate search on this character and
		// highlights candidates around it before adding this character as the first chain member
		// at its home coordinate.
		Singleton<TouchStateManager>.Instance.SetState(TouchStateManager.states.SkillDistributionLink);
		paused = false;
		distributionMemberSelectionCoordinate = characterMainController.GetPositionScript().GetMapCoordinate();
		HighlightPossibleDistributionMember();
		AddToLinkedList(characterMainController.GetPositionScript().GetHomeCoordinate(), visualEffectScript);

		if (Singleton<TutorialManager>.Instance.IsInTutorial()) {
			characterMainController.GetVisualEffectScript().HideTutorialMarker();
			Singleton<TutorialManager>.Instance.SetActionDone(Config.Tutorial.actionNames.SkillDistributionLinkSelected);
		}

		// Every execution counts; from the 20th use on, outside Practice missions, the achievement
		// is set.
		AddingUsageCounter();
		if (
			GetUsageCounter() >= 20
			&& Singleton<GameManager>.Instance.GetMissionStorage().GetMissionType() != Config.Mission.types.Practice
		) {
			Singleton<AchievementManager>.Instance.SetBooleanAchievementValue(Config.Achievements.uuids.MissionsUsedASkill20Times, true);
		}
	}

	/// <summary>
	/// Determines whether this instance is usable.
	/// </summary>
	/// <returns>
	/// <c>true</c> if this instance is usable; otherwise, <c>false</c>.
	/// </returns>
	public bool IsUsable() {
		// The skill is usable only when this character is at home, and a target pupil is needed
		// that wants reservoir points and can be reached through party members at home and charmed
		// neutral pupils.
		if (characterMainController.GetPositionScript().CheckForHome()) {
			// This local shadows the field and maps names to coordinates for the path grid, not
			// instance IDs to highlights.
			Dictionary<string, Vector2> possibleDistributionMember = new Dictionary<string, Vector2>();
			foreach (GameObject partyMemberGameObject in Singleton<ClassroomRendererManager>.Instance.GetPartyMember()) {
				if (partyMemberGameObject.GetComponent<PositionScript>().CheckForHome()) {
					possibleDistributionMember.Add(partyMemberGameObject.name, partyMemberGameObject.GetComponent<CharacterMainController>().GetPositionScript().GetMapCoordinate());
				}
			}

			foreach (GameObject neutralPupilGameObject in Singleton<ClassroomRendererManager>.Instance.GetNeutralPupils()) {
				if (neutralPupilGameObject.GetComponent<CharmingScript>().IsCharmed()) {
					possibleDistributionMember.Add(neutralPupilGameObject.name, neutralPupilGameObject.GetComponent<PositionScript>().GetMapCoordinate());
				}
			}

			// Each target is added alone and removed again before the next, so every pathfinding
			// run sees exactly one target; the first needy, reachable one returns true.
			foreach (GameObject testPupilGameObject in Singleton<ClassroomRendererManager>.Instance.GetTargetPupils()) {
				possibleDistributionMember.Add(testPupilGameObject.name, testPupilGameObject.GetComponent<PositionScript>().GetMapCoordinate());
				if (testPupilGameObject.GetComponent<TestPointNeedsScript>().NeedsGivenTestPoints(reservoirScript.GetTestPoints()) && IsTargetReachable(possibleDistributionMember, testPupilGameObject)) {
					return true;
				}
				
				possibleDistributionMember.Remove(testPupilGameObject.name);
			}
		}

		return false;
	}

	/// <summary>
	/// Gets the possible distribution member.
	/// </summary>
	/// <returns>
	/// The possible distribution member.
	/// </returns>
	private List<GameObject> GetPossibleDistributionMember() {
		// Collects charmed neutral pupils, party members at home and target pupils that want
		// reservoir points; range and status filtering happen in
		// HighlightPossibleDistributionMember.
		List<GameObject> possibleDistributionMember = new List<GameObject>();
		foreach (GameObject neutralPupilGameObject in Singleton<ClassroomRendererManager>.Instance.GetNeutralPupils()) {
			if (neutralPupilGameObject.GetComponent<CharmingScript>().IsCharmed()) {
				possibleDistributionMember.Add(neutralPupilGameObject);
			}
		}

		foreach (GameObject partyMemberGameObject in Singleton<ClassroomRendererManager>.Instance.GetPartyMember()) {
			if (partyMemberGameObject.GetComponent<PositionScript>().CheckForHome()) {
				// In the tutorial, a party member on another tile counts only when its y
				// coordinate is greater than this character's.
				if (Singleton<TutorialManager>.Instance.IsInTutorial()) {
					CharacterMainController characterMainController = partyMemberGameObject.GetComponent<CharacterMainController>();
					if (positionScript.GetMapCoordinate() != characterMainController.GetPositionScript().GetMapCoordinate()) {
						if (characterMainController.GetPositionScript().GetMapCoordinate().y > positionScript.GetMapCoordinate().y) {
							possibleDistributionMember.Add(partyMemberGameObject);
						}
					} else {
						possibleDistributionMember.Add(partyMemberGameObject);
					}
				} else {
					possibleDistributionMember.Add(partyMemberGameObject);
				}
			}
		}

		foreach (GameObject testPupilGameObject in Singleton<ClassroomRendererManager>.Instance.GetTargetPupils()) {
			if (testPupilGameObject.GetComponent<TestPointNeedsScript>().NeedsGivenTestPoints(reservoirScript.GetTestPoints())) {
				possibleDistributionMember.Add(testPupilGameObject);
			}
		}

		return possibleDistributionMember;
	}

	/// <summary>
	/// Abort this instance.
	/// </summary>
	public void Abort() {
		// Plain abort also clears the path tiles.
		Abort(true);
	}

	/// <summary>
	/// Abort the specified resetMapTiles.
	/// </summary>
	/// <param name='resetMapTiles'>
	/// If set to <c>true</c> reset map tiles.
	/// </param>
	public void Abort(bool resetMapTiles) {
		// Central teardown: text effects, touch state, package, buttons and reservoir state are
		// reset first, then the optional tile reset, indices, member statuses, highlights and
		// chain collections. waypointList, target, the member delays and nextPackagePause are left
		// as they are.
		MasterAudio.FireCustomEvent("DistributionLinkAbort");
		StopTextEffects();
		Singleton<TouchStateManager>.Instance.ResetState(TouchStateManager.states.SkillDistributionLink);
		distributing = false;
		package.SetActive(false);
		distributionLinkButtonsScript.gameObject.SetActive(false);
		reservoirScript.SetReservoirState(true);
		distributionLinkButtonsScript.Reset();

		// With false, the tile list and its tile effects are kept as they are.
		if (resetMapTiles) {
			foreach (MapTileScript mapTileScript in packageMapTileScriptList) {
				mapTileScript.SetEffectWithoutFade(MapTileScript.effect.None, MapTileScript.subEffect.None);
			}

			packageMapTileScriptList.Clear();
		}

		paused = false;
		currentWaypointIndex = 0;
		packageWaypointCount = 0;
		packageWaypointIndex = 0;

		// Runs before the chain lists are cleared so every member loses its DistributionMember
		// status, and non-party members get the charm delay back.
		foreach (VisualEffectScript visualEffectScript in linkedUserIndex) {
			visualEffectScript.characterStatusScript.RemoveStatus(CharacterStatusScript.status.DistributionMember);
			if (visualEffectScript.tag != "PartyMember") {
				GameObject gameObject = visualEffectScript.gameObject;
				gameObject.GetComponent<CharmingScript>().SetIgnoreCharmDelay(false);
			}
		}

		RemoveHighlightFromPossibleDistributionMember();
		linkedUser.Clear();
		linkedUserIndex.Clear();
		linkedCharmingScripts.Clear();
		animationScript.SetAnimation(Config.Animation.prefix.sit, 0);
	}

	/// <summary>
	/// Handles the raycast hit.
	/// </summary>
	/// <param name='gameObject'>
	/// The hit game object.
	/// </param>
	private void HandleRaycastHit(GameObject gameObject) {
		// Taps on objects away from home do nothing.
		PositionScript positionScript = gameObject.GetComponent<PositionScript>();
		if (positionScript.CheckForHome()) {
			// Present in the map because Update checked IsValidDistributionMember for this object
			// first.
			VisualEffectScript visualEffectScript = possibleDistributionMember[gameObject.GetInstanceID()];
			// Not yet linked: append it and, when no trip is running, move the search centre onto
			// it and rebuild the highlights around it.
			if (!visualEffectScript.characterStatusScript.HasStatus(CharacterStatusScript.status.DistributionMember)) {
				AddToLinkedList(positionScript.GetHomeCoordinate(), visualEffectScript);
				if (!distributing) {
					distributionMemberSelectionCoordinate = visualEffectScript.positionScript.GetMapCoordinate();
					RemoveHighlightFromPossibleDistributionMember(true);
					HighlightPossibleDistributionMember();
				}
			} else if (gameObject.GetInstanceID() != base.gameObject.GetInstanceID()) {
				bool remove = false;
				List<VisualEffectScript> visualEffectScriptLatestRemove = new List<VisualEffectScript>();
				foreach (VisualEffectScript visualEffectScriptLinkedUser in linkedUserIndex) {
					// Once the tapped member is found every later entry is collected too; removal
					// happens in a second loop because RemoveFromLinkedList changes
					// linkedUserIndex.
					if (remove || visualEffectScriptLinkedUser.gameObject.GetInstanceID() == gameObject.GetInstanceID()) {
						remove = true;
						visualEffectScriptLatestRemove.Add(visualEffectScriptLinkedUser);
					}

					if (!remove) {
						distributionMemberSelectionCoordinate = visualEffectScriptLinkedUser.positionScript.GetMapCoordinate();
					}
				}

				foreach (VisualEffectScript visualEffectScriptLatestRemoveElement in visualEffectScriptLatestRemove) {
					RemoveFromLinkedList(visualEffectScriptLatestRemoveElement.positionScript.GetMapCoordinate(), visualEffectScriptLatestRemoveElement);
				}

				RemoveHighlightFromPossibleDistributionMember(true);
				HighlightPossibleDistributionMember();
			} else {
				Abort();
			}
		}
	}

	/// <summary>
	/// Determines whether is valid distribution member the specified instanceId.
	/// </summary>
	/// <returns>
	/// <c>true</c> if is valid distribution member the specified instanceId; otherwise, <c>false</c>.
	/// </returns>
	/// <param name='instanceId'>
	/// Instance identifier.
	/// </param>
	private bool IsValidDistributionMember(int instanceId) {
		if (possibleDistributionMember.ContainsKey(instanceId)) {
			return true;
		}

		return false;
	}

	/// <summary>
	/// Highlights the possible distribution member.
	/// </summary>
	private void HighlightPossibleDistributionMember() {
		// Skips candidates already highlighted, already in the chain or unavailable, and
		// highlights the rest only when IsInRange(2, ...) holds for the current search centre.
		List<GameObject> possibleDistributionMemberList = GetPossibleDistributionMember();
		foreach (GameObject possibleDistributionMemberElement in possibleDistributionMemberList) {
			VisualEffectScript visualEffectScript = possibleDistributionMemberElement.GetComponent<VisualEffectScript>();
			if (
				!visualEffectScript.characterStatusScript.HasStatus(CharacterStatusScript.status.Highlighted)
				&& !visualEffectScript.characterStatusScript.HasStatus(CharacterStatusScript.status.DistributionMember)
				&& !visualEffectScript.characterStatusScript.HasStatus(CharacterStatusScript.status.Unavailable)
			) {
				if (visualEffectScript.positionScript.IsInRange(2, distributionMemberSelectionCoordinate)) {
					HighlightPossibleDistributionMember(visualEffectScript);
				}
			}
		}
	}

	/// <summary>
	/// Highlights the possible distribution member.
	/// </summary>
	/// <param name='visualEffectScript'>
	/// Visual effect script.
	/// </param>
	public void HighlightPossibleDistributionMember(VisualEffectScript visualEffectScript) {
		// Registers the candidate first; Dictionary.Add throws on a repeated instance ID, so the
		// object must not already be in the set.
		possibleDistributionMember.Add(visualEffectScript.gameObject.GetInstanceID(), visualEffectScript);
		if (visualEffectScript.tag == "Employer") {
			// During the marked tutorial steps candidates get a tap marker instead of the glow,
			// and the same rule holds for both tags.
			if (
				Singleton<TutorialManager>.Instance.IsInTutorial()
				&& Singleton<TutorialManager>.Instance.IsStep("1_1_1")
				&& !Singleton<TutorialManager>.Instance.IsStep("1_7_8")
			) {
				visualEffectScript.ShowTutorialMarker(VisualEffectScript.effect.MarkerTutorialTap, true, MapTileScript.effect.Green);
				visualEffectScript.SetTutorialMarkerPosition(Config.Tutorial.highlightPositions["SkillTargetHighlight"]);
				visualEffectScript.SetTutorialMarkerScale(Config.Tutorial.highlightScale["SkillTargetHighlight"]);
			} else {
				visualEffectScript.ShowGlowHighlight(true);
			}
		} else { 
			if (
				Singleton<TutorialManager>.Instance.IsInTutorial()
				&& Singleton<TutorialManager>.Instance.IsStep("1_1_1")
				&& !Singleton<TutorialManager>.Instance.IsStep("1_7_8")
			) {
				visualEffectScript.ShowTutorialMarker(VisualEffectScript.effect.MarkerTutorialTap, true, MapTileScript.effect.Green);
				visualEffectScript.SetTutorialMarkerPosition(Config.Tutorial.highlightPositions["SkillTargetHighlight"]);
				visualEffectScript.SetTutorialMarkerScale(Config.Tutorial.highlightScale["SkillTargetHighlight"]);
			} else {
				visualEffectScript.ShowGlowHighlight(true);
			}
		}
	}

	/// <summary>
	/// Removes the highlight from possible distribution member.
	/// </summary>
	private void RemoveHighlightFromPossibleDistributionMember(bool ignoreDistributionMember = false) {
		// Targets are gathered first because the single-object overload removes entries from
		// possibleDistributionMember, which cannot change while it is being enumerated; with the
		// flag set, current chain members keep their entry.
		List<VisualEffectScript> distributionMemberList = new List<VisualEffectScript>();
		foreach (KeyValuePair<int, VisualEffectScript> distributionMemberPair in possibleDistributionMember) {
			if (!ignoreDistributionMember || (ignoreDistributionMember && !distributionMemberPair.Value.characterStatusScript.HasStatus(CharacterStatusScript.status.DistributionMember))) {
				distributionMemberList.Add(distributionMemberPair.Value);
			}
		}

		foreach (VisualEffectScript distribuitionMemberElement in distributionMemberList) {
			RemoveHighlightFromPossibleDistributionMember(distribuitionMemberElement);
		}
	}

	/// <summary>
	/// Removes the highlight from possible distribution member.
	/// </summary>
	/// <param name='visualEffectScript'>
	/// Visual effect script.
	/// </param>
	public void RemoveHighlightFromPossibleDistributionMember(VisualEffectScript visualEffectScript) {
		// Objects not in the set are ignored; the marker or glow is hidden by the same tutorial
		// rule used when highlighting, then the entry is dropped.
		if (possibleDistributionMember.ContainsKey(visualEffectScript.gameObject.GetInstanceID())) {
			if (
				Singleton<TutorialManager>.Instance.IsInTutorial()
				&& Singleton<TutorialManager>.Instance.IsStep("1_1_1")
				&& !Singleton<TutorialManager>.Instance.IsStep("1_7_8")
			) {
				visualEffectScript.HideTutorialMarker();
			} else  {
				visualEffectScript.HideGlowHighlight();
			}
		
			possibleDistributionMember.Remove(visualEffectScript.gameObject.GetInstanceID());
		}
	}

	/// <summary>
	/// Adds to a linked list.
	/// </summary>
	/// <param name='pupilCoordinate'>
	/// Pupil coordinate.
	/// </param>
	/// <param name='visualEffectScript'>
	/// Visual effect script.
	/// </param>
	private void AddToLinkedList(Vector2 pupilCoordinate, VisualEffectScript visualEffectScript) {
		// linkedUser.Add throws on a repeated object name, so a member can be linked only once per
		// chain.
		linkedUser.Add(visualEffectScript.name, pupilCoordinate);
		linkedUserIndex.Add(visualEffectScript);
		
		CharmingScript charmingScript = visualEffectScript.gameObject.GetComponent<CharmingScript>();
		// The first member registered at a coordinate keeps that coordinate's charming entry.
		if (charmingScript != null && !linkedCharmingScripts.ContainsKey(pupilCoordinate)) {
			linkedCharmingScripts.Add(pupilCoordinate, charmingScript);
		}

		if (Singleton<TutorialManager>.Instance.IsInTutorial() && visualEffectScript.tag == "NeutralPupil") {
			Singleton<TutorialManager>.Instance.SetActionDone(Config.Tutorial.actionNames.DistributionLinkMemberSelected);
		}

		// Starts the member's "Ready" text; StartTextEffect adds to characterEffectList, which
		// rejects a second effect for the same character.
		StartTextEffect("Ready", visualEffectScript.gameObject);
		MasterAudio.FireCustomEvent("CharacterClick");

		if (visualEffectScript.tag != "PartyMember") {
			// Non-party members ignore their charm delay while linked; RemoveFromLinkedList and
			// Abort turn this back off.
			charmingScript.SetIgnoreCharmDelay(true);
		}

		visualEffectScript.characterStatusScript.AddStatus(CharacterStatusScript.status.DistributionMember);

		// Linking the Employer closes the chain and tries to build the path at once.
		if (visualEffectScript.tag == "Employer") {
			target = visualEffectScript.gameObject;
			targetTestPointNeedsScript = target.GetComponent<TestPointNeedsScript>();

			// On success the old tile list is dropped, every highlight is removed, this
			// character's tile status is hard-reset, then the package starts and the cooldown
			// begins; on failure the Employer is unlinked again, so selection can go on.
			if (GenerateDistributionWaypointList()) {
				packageMapTileScriptList.Clear();
				RemoveHighlightFromPossibleDistributionMember();
				positionScript.GetMapTileScript().HardStatusReset();
				MasterAudio.FireCustomEvent("DistributionLink");
				StartMovingInformationPackage();
				ActivateCooldown();
			} else {
				RemoveFromLinkedList(pupilCoordinate, visualEffectScript);
			}
		}

		// Runs on both outcomes, so a new member never stays in the highlight set.
		RemoveHighlightFromPossibleDistributionMember(visualEffectScript);
	}

	/// <summary>
	/// Removes from a linked list.
	/// </summary>
	/// <param name='pupilCoordinate'>
	/// Pupil coordinate.
	/// </param>
	/// <param name='visualEffectScript'>
	/// Visual effect script.
	/// </param>
	private void RemoveFromLinkedList(Vector2 pupilCoordinate, VisualEffectScript visualEffectScript) {
		// Undoes AddToLinkedList; the coordinate must be the one the member was stored under for
		// the charming entry to go away.
		linkedUser.Remove(visualEffectScript.name);
		linkedUserIndex.Remove(visualEffectScript);
		
		CharmingScript charmingScript = visualEffectScript.gameObject.GetComponent<CharmingScript>();
		if (charmingScript != null) {
			linkedCharmingScripts.Remove(pupilCoordinate);
		}

		if (visualEffectScript.tag != "PartyMember") {
			GameObject gameObject = visualEffectScript.gameObject;
			gameObject.GetComponent<CharmingScript>().SetIgnoreCharmDelay(false);
		}

		visualEffectScript.characterStatusScript.RemoveStatus(CharacterStatusScript.status.DistributionMember);
		// Expects an effect text to exist for this member, as StopTextEffect indexes
		// characterEffectList directly.
		StopTextEffect(visualEffectScript.gameObject);
		MasterAudio.FireCustomEvent("CharacterClick");
	}

	private bool GenerateDistributionWaypointList() {
		// Sizes the shared grid from PlaceManager's field amount and fills it from linkedUser, so
		// only linked members can lie on the path.
		Singleton<MapGridManagerIso>.Instance.SetGridData((int) Singleton<PlaceManager>.Instance.GetFieldAmount().x, (int) Singleton<PlaceManager>.Instance.GetFieldAmount().y);
		Singleton<MapGridManagerIso>.Instance.Initialize(linkedUser);

		// Both endpoints are looked up by object name: this object's own name and the target's.
		int pupil = Singleton<MapGridManagerIso>.Instance.GetPupilIndexList()[name];
		int employer = Singleton<MapGridManagerIso>.Instance.GetPupilIndexList()[target.name];

		MapNode from = new MapNode(Singleton<MapGridManagerIso>.Instance.GetGridCellCenter(pupil));
		MapNode goal = new MapNode(Singleton<MapGridManagerIso>.Instance.GetGridCellCenter(employer));
		ArrayList path = MapAStar.FindPath(from, goal);

		if (path != null && path.Count > 0) {
			waypointList = new List<Vector2>();
			string[,] grid = Singleton<PlaceManager>.Instance.GetPlaceGrid();

			// Each path node is turned back into a coordinate: grid index, then row and column,
			// then the name stored in the place grid, then that member's coordinate in linkedUser.
			// Every path cell must therefore name a linked member.
			for(int i = 0; i < path.Count; i++) {
				MapNode step = (MapNode) path[i];
				int gridIndex = Singleton<MapGridManagerIso>.Instance.GetGridIndex(step.position);
				int row = Singleton<MapGridManagerIso>.Instance.GetRow(gridIndex);
				int column = Singleton<MapGridManagerIso>.Instance.GetColumn(gridIndex);
				waypointList.Add(linkedUser[grid[row, column]]);
			}
			// A path with fewer than two waypoints is not treated as usable.
			return waypointList.Count > 1;
		}

		return false;
	}

	/// <summary>
	/// Is the target reachable.
	/// </summary>
	/// <returns>
	/// The target reachable.
	/// </returns>
	/// <param name='possibleDistributionMember'>
	/// Possible distribution member.
	/// </param>
	/// <param name='target'>
	/// Target.
	/// </param>
	private bool IsTargetReachable(Dictionary<string, Vector2> possibleDistributionMember, GameObject target) {
		// Same setup as GenerateDistributionWaypointList but with the given candidates, and only a
		// non-empty path is required; it reuses the shared grid manager and so replaces whatever
		// grid it held.
		Singleton<MapGridManagerIso>.Instance.SetGridData((int) Singleton<PlaceManager>.Instance.GetFieldAmount().x, (int) Singleton<PlaceManager>.Instance.GetFieldAmount().y);
		Singleton<MapGridManagerIso>.Instance.Initialize(possibleDistributionMember);

		int pupil = Singleton<MapGridManagerIso>.Instance.GetPupilIndexList()[name];
		int employer = Singleton<MapGridManagerIso>.Instance.GetPupilIndexList()[target.name];

		MapNode from = new MapNode(Singleton<MapGridManagerIso>.Instance.GetGridCellCenter(pupil));
		MapNode goal = new MapNode(Singleton<MapGridManagerIso>.Instance.GetGridCellCenter(employer));
		ArrayList path = MapAStar.FindPath(from, goal);

		if (path != null && path.Count > 0) {
			return true;
		}

		return false;
	}

	/// <summary>
	/// Starts moving the distribution link information package.
	/// </summary>
	public void StartMovingInformationPackage(bool withoutPositioning = false) {
		// A fresh start delivers category A first and places the package on this character's tile;
		// a resume skips all of this.
		if (!withoutPositioning) {
			packageTestPointCategory = Config.Classroom.testPointCategories.A;
			package.transform.localPosition = characterMainController.GetPositionScript().GetMapTileScript().transform.localPosition;
			package.SetActive(true);
		}
		
		distributionLinkButtonsScript.gameObject.SetActive(true);
		reservoirScript.SetReservoirState(false);
		// Switching to Idle ends tap selection while the package is travelling.
		Singleton<TouchStateManager>.Instance.SetState(TouchStateManager.states.Idle);
		distributing = true;
		animationScript.SetAnimation(Config.Animation.prefix.distributionLink, 0);
		// characterEffectList still holds one entry per chain member with a "Ready" text here; the
		// count is read before StopTextEffects below clears it, so this order must stay.
		if (
			characterEffectList.Count >= 5
			&& Singleton<GameManager>.Instance.GetMissionStorage().GetMissionType() != Config.Mission.types.Practice
			) {
			Singleton<AchievementManager>.Instance.SetBooleanAchievementValue(Config.Achievements.uuids.MissionsBuildADistributionLinkWithAtLeast3Pupils, true);
		}
		
		StopTextEffects();
		// Each chain member, in selection order, gets a "go" text through its own
		// VisualEffectScript rather than this controller's effect lists.
		foreach (VisualEffectScript visualEffectScript in linkedUserIndex) {
			visualEffectScript.TriggerEffectText("go");
		}

		if (Singleton<TutorialManager>.Instance.IsInTutorial()) {
			Singleton<TutorialManager>.Instance.SetActionDone(Config.Tutorial.actionNames.DistributionLinkStarted);
		}
	}

	/// <summary>
	/// Starts the text effect.
	/// </summary>
	/// <param name='text'>
	/// Text.
	/// </param>
	/// <param name='character'>
	/// Character.
	/// </param>
	public void StartTextEffect(string text, GameObject character) {
		// The text sits above the character: its y is raised by the collider's centre y times
		// 0.002777778f, the factor MovePackage divides by, and x is shifted by a fixed
		// 0.11111112f.
		BoxCollider collider = character.GetComponent<BoxCollider>();
		Vector3 characterWindowPosition = character.transform.position;
		characterWindowPosition.y += collider.center.y * 0.002777778f;
		characterWindowPosition.x += 0.11111112f;

		EffectText effectText = Singleton<EffectManager>.Instance.LoadTextEffect(text, character.transform);
		UITexture uiTexture = character.GetComponent<UITexture>();
		// Characters without their own UITexture use the animation texture, and the text is drawn
		// 5 above its depth.
		if (uiTexture == null) {
			uiTexture = character.GetComponent<AnimationScript>().GetAnimationTexture();
		}
		
		effectText.SetDepth((uiTexture.depth + 5));
		effectText.SetPosition(characterWindowPosition);
		// Both maps are filled together; characterEffectList.Add throws if the character already
		// has an effect text.
		effectList.Add(effectText.gameObject.GetInstanceID(), effectText);
		characterEffectList.Add(character.GetInstanceID(), effectText.gameObject.GetInstanceID());
		effectText.StartEffect();
	}

	/// <summary>
	/// Stops the text effects.
	/// </summary>
	private void StopTextEffects() {
		// Stops every running text, then clears both maps so they stay in step.
		if (effectList.Count > 0) {
			foreach (KeyValuePair<int, EffectText> effectPair in effectList) {
				effectPair.Value.StopEffect();
			}
		}
		
		effectList.Clear();
		characterEffectList.Clear();
	}

	/// <summary>
	/// Stops the text effect.
	/// </summary>
	private void StopTextEffect(GameObject character) {
		// Looks up the character's effect, stops it and drops both entries; the character must
		// have an effect or the lookup throws.
		int effectId = characterEffectList[character.GetInstanceID()];
		effectList[effectId].StopEffect();
		effectList.Remove(effectId);
		characterEffectList.Remove(character.GetInstanceID());
	}

	/// <summary>
	/// Move during distribution the information package.
	/// </summary>
	private void MovePackage() {
		// The waypoint tile position is divided by the same factor StartTextEffect multiplies by,
		// and movementDelta runs from the package to that point after the position script's
		// offset.
		Vector3 newPosition = Singleton<ClassroomRendererManager>.Instance.GetMap("Map").GetTilePosition(waypointList[currentWaypointIndex]) / 0.002777778f;
		Vector3 movementDelta = packagePositionScript.CalculatePositionOffset(newPosition) - package.transform.localPosition;

		// Arrival means a squared distance under 10, i.e. a distance below about 3.16 units; the
		// package still moves for the rest of this frame.
		if (movementDelta.sqrMagnitude < 10) {
			SetPackageZIndex(Singleton<ClassroomRendererManager>.Instance.GetMap("Map").GetTileZIndex(waypointList[currentWaypointIndex]) + 22);

			// Reaching a threatened or lovely member sets that delay from now, and Update holds
			// the package until it has passed.
			if (linkedCharmingScripts.ContainsKey(waypointList[currentWaypointIndex])) {
				if (linkedCharmingScripts[waypointList[currentWaypointIndex]].IsThreaten()) {
					endOfThreatenDelay = Singleton<TimeManager>.Instance.GetTime() + Config.Skill.Threaten.distributionLinkDelay;
				}
				
				if (linkedCharmingScripts[waypointList[currentWaypointIndex]].IsLovely()) {
					endOfLovelyDelay = Singleton<TimeManager>.Instance.GetTime() + Config.TeacherSkill.Lovely.distributionLinkDelay;
				}
			}

			currentWaypointIndex++;
			// Passing the last waypoint ends a trip: the package waits for the distribution pause,
			// the indices go back to 0, one delivery is pushed when CheckForPushing finds one, and
			// the package jumps back to this character's tile.
			if (currentWaypointIndex >= waypointList.Count) {
				endOfDistributionDelay = Singleton<TimeManager>.Instance.GetTime() + Config.Skill.DistributionLink.distributionPause;
				nextPackagePause = true;
				currentWaypointIndex = 0;
				packageWaypointCount = 0;
				packageWaypointIndex = 0;
				if (CheckForPushing()) {
					// The target's needs are updated with the chosen category and amount, then the
					// reservoir is charged the same amount as a negative change, e.g. 3 points
					// become -3.
					targetTestPointNeedsScript.RecalculateTestPointNeeds(packageTestPointCategory, packageAmount);
					reservoirScript.RecalculateReservoirPoints(packageAmount * -1, packageTestPointCategory, false);
				}
				package.transform.localPosition = characterMainController.GetPositionScript().GetMapTileScript().transform.localPosition;
			}

			// Checked on every arrival, not only at trip end; once the target needs none of the
			// reservoir's points the skill finishes through Abort.
			if (!targetTestPointNeedsScript.NeedsGivenTestPoints(reservoirScript.GetTestPoints())) {
				if (Singleton<TutorialManager>.Instance.IsInTutorial()) {
					Singleton<TutorialManager>.Instance.SetActionDone(Config.Tutorial.actionNames.DistributionLinkFinished);
				}
				MasterAudio.FireCustomEvent("LocationUpgrade");
				Abort();
			}
		}

		// Base speed is scaled by the DLinkSpeed gadget factor when present, then by frame delta
		// time along the normalized direction, in world space.
		float movementSpeed = GetPackageMoveSpeed();

		if (Singleton<GadgetManager>.Instance.HasAttributeFactor(Config.Gadget.attribute.DLinkSpeed)) {
			movementSpeed *= Singleton<GadgetManager>.Instance.GetAttributeFactor(Config.Gadget.attribute.DLinkSpeed, true);
		}

		package.transform.Translate(movementDelta.normalized * movementSpeed * Singleton<TimeManager>.Instance.GetDeltaTime(), Space.World);
	}

	/// <summary>
	/// Caught this instance.
	/// </summary>
	public void Caught() {
		// Being caught ends the distribution and adds one detention point.
		Abort();
		MasterAudio.FireCustomEvent("Attention");
		Singleton<DetentionPointsManager>.Instance.AddDetentionPoints(1);
	}

	/// <summary>
	/// Check for pushing.
	/// </summary>
	private bool CheckForPushing() {
		// Picks the first reservoir category with stock for which some need entry still wants more
		// than 0. The amount is the package size capped by that need and then by the stock; e.g.
		// size 5, need 3, stock 2 gives 3, then 2. With no match it returns false and leaves
		// amount and category unchanged.
		foreach  (KeyValuePair<Config.Classroom.testPointCategories, int> testPoints in reservoirScript.GetTestPoints()) {
			for (int i = 0; i < targetTestPointNeedsScript.GetCurrentNeedRest().Count; i++) {
				if (targetTestPointNeedsScript.GetCurrentNeedRest()[i].ContainsKey(testPoints.Key) && targetTestPointNeedsScript.GetCurrentNeedRest()[i][testPoints.Key] > 0 && reservoirScript.GetTestPoints()[testPoints.Key] > 0) {
					if (targetTestPointNeedsScript.GetCurrentNeedRest()[i][testPoints.Key] >= GetPackageTestPointAmount()) {
						packageAmount = GetPackageTestPointAmount();
					} else {
						packageAmount = targetTestPointNeedsScript.GetCurrentNeedRest()[i][testPoints.Key];
					}
					
					if (packageAmount > reservoirScript.GetTestPoints()[testPoints.Key]) {
						packageAmount = reservoirScript.GetTestPoints()[testPoints.Key];
					}

					packageTestPointCategory = testPoints.Key;
					return true;
				}
			}
		}

		return false;
	}

	/// <summary>
	/// Sets the package Z index.
	/// </summary>
	/// <param name="depthValue">Depth value.</param>
	public void SetPackageZIndex(int depthValue) {
		// Sets the package sprite's draw depth; MovePackage uses it on each arrival, at the tile's
		// depth plus 22.
		packageUISprite.depth = depthValue;
	}

	/// <summary>
	/// Gets the cooldown until.
	/// </summary>
	/// <returns>The cooldown until.</returns>
	float ISkillController.GetCooldownUntil() {
		// These explicit interface members forward to the inherited members of the same name,
		// which are not declared in this class.
		return GetCooldownUntil();
	}

	/// <summary>
	/// Gets the charge.
	/// </summary>
	/// <returns>The charge.</returns>
	int ISkillController.GetCharge() {
		return GetCharge();
	}

	/// <summary>
	/// Gets the uuid.
	/// </summary>
	/// <returns>The uuid.</returns>
	Config.Skills.uuids ISkillController.GetUuid() {
		return GetUuid();
	}

	/// <summary>
	/// Recalculate this instance.
	/// </summary>
	void ISkillController.Recalculate() {
		Recalculate();
	}
}
