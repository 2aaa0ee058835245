/*
 * Drives one player character through movement, detection and skill setup. Awake loads the
 * character's data, caches its sibling components, preloads animation textures and hooks
 * touch-down events. Update then steps along the waypoint path while isMoving is set and the game
 * is not paused, and SetMovingStatus is the only place isMoving changes. Caught flags the
 * character, cancels dragging, walking and the running skill, plays effects, adds a detention
 * point and sends the character home through DelayedTeleport, which clears the flag.
 * FinishSkillSelection saves the skill set and attaches one controller component per skill.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class CharacterMainController : CharacterStorage, IWaypoint {

	public GameObject distributionLinkButtonContainer;

	private bool isMoving = false;
	/// <summary>
	/// Set by Caught and cleared by DelayedTeleport, which may run up to one second later;
	/// IsDetectable returns false for that whole span.
	/// </summary>
	private bool detected = false;
	/// <summary>
	/// Null when no skill runs; any non-null value, even None, makes IsCheating true. Its enum name
	/// also finds the skill's component, so Sneeze looks up SkillSneezeController.
	/// </summary>
	private Config.Skills.uuids? acitveSkill;
	private EffectBlinking effectBlinking;

	private WaypointScript waypointScript;
	private PositionScript positionScript;
	private DragScript dragScript;
	private RadialMenuScript radialMenuScript;
	private CharacterStatusScript characterStatusScript;
	private AnimationScript animationScript;
	private VisualEffectScript visualEffectScript;
	private EffectAnimation effectAnimation;
	private TestPointScript testPointScript;
	private BoxCollider boxCollider;
	private UITexture uiTexture;
	private ReservoirScript reservoirScript;
	/// <summary>
	/// Suffixes that PreloadAnimationAtlases appends to the character's texture path.
	/// </summary>
	public List<string> preloadedAnimationAtlases = new List<string>();

	private Dictionary<int, DetectionScript> detectionDangerDictionary = new Dictionary<int, DetectionScript>();
	/// <summary>
	/// Together with secondSkill, records the first two distinct skills activated, as traced in
	/// SetActiveSkill.
	/// </summary>
	private Config.Skills.uuids firstSkill = Config.Skills.uuids.None;
	private Config.Skills.uuids secondSkill = Config.Skills.uuids.None;

	private bool isBlocked = false;

	/// <summary>
	/// Components are cached before OnTouchDown is subscribed, so the handler finds dragScript and
	/// radialMenuScript already set.
	/// </summary>
	private void Awake() {
		InitializeCharacter();
		SetComponentScripts();
		PreloadAnimationAtlases();
		detectionDangerDictionary.Clear();
		Singleton<TouchManager>.Instance.OnTouchDown += OnTouchDown;
	}

	/// <summary>
	/// Outside the tutorial the glow is shown unless there is no mission storage or the mission is
	/// Advanced, the same test FinishSkillSelection uses to hide it. Inside the tutorial, skills
	/// are attached at once except at the three listed steps.
	/// </summary>
	private void Start() {
		if (!Singleton<TutorialManager>.Instance.IsInTutorial()) {
			if (Singleton<GameManager>.Instance.GetMissionStorage() != null && Singleton<GameManager>.Instance.GetMissionStorage().GetMissionType() != Config.Mission.types.Advanced) {
				visualEffectScript.ShowGlowHighlight(true);
			}
		} else if (Singleton<TutorialManager>.Instance.IsInTutorial() && !Singleton<TutorialManager>.Instance.IsStep("1_2_6") && !Singleton<TutorialManager>.Instance.IsStep("5_1_1") && !Singleton<TutorialManager>.Instance.IsStep("3_1_1")) {
			FinishSkillSelection();
		}
	}

	/// <summary>
	/// With uuid Nerd and a suffix "_walk" the path is "Textures/Animation/Nerd/Nerd_walk". The
	/// returned texture is ignored, so only the ResourceManager's handling of the request matters.
	/// </summary>
	private void PreloadAnimationAtlases() {
		foreach (string preloadedAnimationAtlas in preloadedAnimationAtlases) {
			Singleton<ResourceManager>.Instance.GetTexture2D("Textures/Animation/" + uuid.ToString() + "/" + uuid.ToString() + preloadedAnimationAtlas);
		}
	}

	private void Update() {
		if (!Singleton<GameManager>.Instance.IsPaused()&& isMoving) {
			waypointScript.WayPointWalk();
		}
	}

	private void OnClick() {
		// Toggles the placement menu, but only in the CheaterPlacement touch state and outside
		// Advanced missions.
		if (Singleton<TouchStateManager>.Instance.IsCurrentState(TouchStateManager.states.CheaterPlacement) && Singleton<GameManager>.Instance.GetMissionStorage().GetMissionType() != Config.Mission.types.Advanced) {
			if (Singleton<PlaceManager>.Instance.IsPlacementMenuOpened()) {
				Singleton<PlaceManager>.Instance.ClosePlacementMenu();
			} else {
				Singleton<PlaceManager>.Instance.OpenPlacementMenu(this.gameObject);
			}
		}
	}

	/// <summary>
	/// GetComponent yields null for a missing component, and the getters below return these cached
	/// values unchanged.
	/// </summary>
	private void SetComponentScripts() {
		waypointScript = base.GetComponent<WaypointScript>();
		positionScript = base.GetComponent<PositionScript>();
		dragScript = base.GetComponent<DragScript>();
		radialMenuScript = base.GetComponent<RadialMenuScript>();
		characterStatusScript = base.GetComponent<CharacterStatusScript>();
		animationScript = base.GetComponent<AnimationScript>();
		visualEffectScript = base.GetComponent<VisualEffectScript>();
		boxCollider = base.GetComponent<BoxCollider>();
		uiTexture = base.GetComponent<UITexture>();
		testPointScript = base.GetComponent<TestPointScript>();
		reservoirScript = base.GetComponent<ReservoirScript>();
	}

	public VisualEffectScript GetVisualEffectScript() {
		return visualEffectScript;
	}

	public CharacterStatusScript GetCharacterStatusScript() {
		return characterStatusScript;
	}

	public AnimationScript GetAnimationScript() {
		return animationScript;
	}

	public RadialMenuScript GetRadialMenuScript() {
		return radialMenuScript;
	}

	public PositionScript GetPositionScript() {
		return positionScript;
	}

	public TestPointScript GetTestPointScript() {
		return testPointScript;
	}

	public ReservoirScript GetReservoirScript() {
		return reservoirScript;
	}

	public BoxCollider GetBoxCollider() {
		return boxCollider;
	}

	public UITexture GetUITexture() {
		return uiTexture;
	}

	private void OnTouchDown(int instanceId) {
		// Compares the touched collider's instance id with this character's, so only a touch on a
		// walking character reacts. The walk is aborted first, so isMoving is already false when
		// the drag starts.
		if (this.IsMoving() && this.collider.GetInstanceID() == instanceId) {
			SetMovingStatus(WaypointScript.status.Abort);
			dragScript.TriggerOnTouchDown();
			radialMenuScript.IgnoreNextTouchDown();
		}
	}

	/// <summary>
	/// Each entry other than None adds a component whose class name is built from the enum, e.g.
	/// Sneeze becomes "SkillSneezeController". If the added type is not an ISkillController, the
	/// cast gives null and Recalculate throws.
	/// </summary>
	public void AddSkillScripts(List<Config.Skills.uuids> skillSet) {
		foreach (Config.Skills.uuids skillUuid in skillSet) {
			if (skillUuid != Config.Skills.uuids.None) {
				ISkillController skillController = this.gameObject.AddComponent("Skill" + skillUuid.ToString() + "Controller") as ISkillController;
				skillController.Recalculate();
			}
		}
	}

	public bool IsDetected() {
		return detected;
	}

	public void Caught() {
		// Set first so IsDetectable already reports false while the rest of the handling runs.
		this.detected = true;

		if (!Singleton<TouchStateManager>.Instance.IsIdle()) {
			TouchStateManager.states touchState = Singleton<TouchStateManager>.Instance.GetState();
			if (touchState == TouchStateManager.states.DrawMovement) {
				dragScript.Abort();
			}
		}

		if (IsMoving()) {
			SetMovingStatus(WaypointScript.status.Abort);
		}

		// The running skill is found by the same name pattern AddSkillScripts used to add it.
		if (acitveSkill != null) {
			ISkillController currentCharacterSkill = this.GetComponent("Skill" + acitveSkill + "Controller") as ISkillController;
			currentCharacterSkill.Abort();
		}
	
		effectBlinking = Singleton<EffectManager>.Instance.LoadBlinking(this.gameObject);
		effectBlinking.StartEffect(Config.Effects.color.Red, 1f, 0.15f);

		BoxCollider boxCollider = this.collider as BoxCollider;
		Vector3 effectPosition = this.transform.position;
		// Raises the text by the collider's center height times a fixed factor; a center y of 360
		// lifts it by about one unit.
		effectPosition.y += boxCollider.center.y * 0.002777778f;
		EffectText detectionEffect = Singleton<EffectManager>.Instance.LoadTextEffect("Caught", Singleton<ClassroomRendererManager>.Instance.uiContainerTransform);
		// Five depth steps above the animation texture, so the text draws over the character.
		detectionEffect.SetDepth(animationScript.GetAnimationTexture().depth + 5);
		detectionEffect.SetPosition(effectPosition);
		detectionEffect.StartEffect();
		
		Singleton<DetentionPointsManager>.Instance.AddDetentionPoints(1);

		if (Singleton<TouchStateManager>.Instance.IsCurrentState(TouchStateManager.states.RadialMenuOpen)) {
			radialMenuScript.CloseRadialMenu();
		}

		// When CheckForHome is false, the teleport waits one second; otherwise it runs at once.
		if (!positionScript.CheckForHome()) {
			SafeInvoke("DelayedTeleport", 1f);
		} else {
			DelayedTeleport();
		}
	}

	/// <summary>
	/// Clearing detected last keeps the character undetectable until it has been beamed home.
	/// </summary>
	private void DelayedTeleport() {
		positionScript.BeamHome();
		animationScript.SetCurrentDirectionValue(animationScript.GetDefaultAnimationDirecrtion());
		StartCoroutine(SetDefaultAnimation());
		detected = false;
	}

	public bool IsCheating() {
		return acitveSkill == null ? false : true;
	}

	/// <summary>
	/// Activating A sets firstSkill to A, and A again leaves it. Then B sets secondSkill to B, and
	/// a later C overwrites it with C.
	/// </summary>
	public void SetActiveSkill(Config.Skills.uuids skill) {
		this.acitveSkill = skill;
		if (firstSkill == Config.Skills.uuids.None || firstSkill == skill) {
			firstSkill = skill;
		}
		else {
			secondSkill = skill;
		}
	}
	
	/// <summary>
	/// firstSkill and secondSkill are left as they are, so UsedBothSkills keeps its answer.
	/// </summary>
	public void UnsetActiveSkill() {
		this.acitveSkill = null;
	}

	public bool IsMoving() {
		return isMoving;
	}

	/// <summary>
	/// Detectable only if not already caught and at least one holds: walking, CheckForHome false,
	/// or a skill active.
	/// </summary>
	public bool IsDetectable() {
		return !IsDetected() && (IsMoving() || !positionScript.CheckForHome() || IsCheating());
	}

	/// <summary>
	/// Returns true for PathReady, TargetReached and Abort, and false for any other status, which
	/// changes nothing.
	/// </summary>
	public bool SetMovingStatus(WaypointScript.status movingStatus) {
		if (movingStatus == WaypointScript.status.PathReady) {

			waypointScript.SetMoveSpeed(GetMoveSpeed());
			this.isMoving = true;

			// Starting a walk aborts the running skill.
			if (IsCheating()) {
				ISkillController currentCharacterSkill = this.GetComponent("Skill" + acitveSkill + "Controller") as ISkillController;
				currentCharacterSkill.Abort();
			}

			return true;
		} else if (movingStatus == WaypointScript.status.TargetReached || movingStatus == WaypointScript.status.Abort) {
		
			this.isMoving = false;
			dragScript.ResetTilePath();

			// On Abort, a true CheckForHome beams the character home with its default pose and
			// reports desk arrival for the tutorial's Nerd or Cheerleader. Otherwise the character
			// stands where it stopped. Both cases then check the tutorial's position conditions.
			if (movingStatus == WaypointScript.status.Abort) {
				if (positionScript.CheckForHome()) {
					positionScript.BeamHome();
					animationScript.SetCurrentDirectionValue(animationScript.GetDefaultAnimationDirecrtion());
					StartCoroutine(SetDefaultAnimation());
					
					if (Singleton<TutorialManager>.Instance.IsInTutorial() && this.GetUuid() == Config.Character.uuids.Nerd) {
						Singleton<TutorialManager>.Instance.SetActionDone(Config.Tutorial.actionNames.NerdReachedDesk);
					}
					if (Singleton<TutorialManager>.Instance.IsInTutorial() && this.GetUuid() == Config.Character.uuids.Cheerleader) {
						Singleton<TutorialManager>.Instance.SetActionDone(Config.Tutorial.actionNames.CheerleaderReachedDesk);
					}
				} else {
					animationScript.SetAnimation(Config.Animation.prefix.stand);
				}
				if (Singleton<TutorialManager>.Instance.IsInTutorial() && this.GetUuid() == Config.Character.uuids.Nerd) {
					Singleton<TutorialManager>.Instance.CheckForConditionFulfilled(Config.Tutorial.actionNames.NerdReachedPosition, this.cachedGameObject);
				}
				if (Singleton<TutorialManager>.Instance.IsInTutorial() && this.GetUuid() == Config.Character.uuids.Cheerleader) {
					Singleton<TutorialManager>.Instance.CheckForConditionFulfilled(Config.Tutorial.actionNames.CheerleaderReachedPosition, this.cachedGameObject);
				}
			} else {
				StartCoroutine(SetDefaultAnimation());
			}
	
			// In SkillDistributionLink mode, stopping where CheckForHome is true highlights this
			// character as a possible link member.
			if (Singleton<TouchStateManager>.Instance.IsCurrentState(TouchStateManager.states.SkillDistributionLink) && positionScript.CheckForHome()) {
				SkillDistributionLinkController.Instance.HighlightPossibleDistributionMember(visualEffectScript);
			}
			return true;
		}
		return false;
	}

	/// <summary>
	/// Returns true when DistributionLink is missing: [Sneeze, None] gives true, and
	/// [DistributionLink] gives false.
	/// </summary>
	private bool CheckForDistributionLinkSkill(List<Config.Skills.uuids> skillSet) {
		for (int i = 0; i < skillSet.Count; i++) {
			if (skillSet[i] == Config.Skills.uuids.DistributionLink) {
				return false;
			}
		}
		return true;
	}

	public void FinishSkillSelection() {
		// The skill set comes from the StorageManager's storage for this uuid, not from this
		// object's own fields. The Nerd's list gains DistributionLink if it is missing, and the
		// list is saved before components are attached. Each call attaches components again.
		CharacterStorage characterStorage = Singleton<StorageManager>.Instance.GetCharacterStorage(GetUuid());
		List<Config.Skills.uuids> skillSet = characterStorage.GetSkillSet();
		if (uuid == Config.Character.uuids.Nerd && CheckForDistributionLinkSkill(skillSet)) {
			skillSet.Add(Config.Skills.uuids.DistributionLink);
		}
		characterStorage.SetSkillSet(skillSet);
		characterStorage.SaveStorage();

		AddSkillScripts(skillSet);

		if (Singleton<GameManager>.Instance.GetMissionStorage() != null && Singleton<GameManager>.Instance.GetMissionStorage().GetMissionType() != Config.Mission.types.Advanced) {
			visualEffectScript.HideGlowHighlight();
		}
	}

	public void SetBlockedStatus(bool status) {
		this.isBlocked = status;
	}

	public bool IsBlocked() {
		return isBlocked;
	}

	/// <summary>
	/// Waits for the end of the current frame, so the default animation is applied after the
	/// direction set just before the coroutine starts.
	/// </summary>
	private IEnumerator SetDefaultAnimation() {
		yield return new WaitForEndOfFrame();
		animationScript.SetDefaultAniamtion();
	}

	public Config.Skills.uuids? GetActiveSkill() {
		return acitveSkill;
	}

	/// <summary>
	/// True once two different skills have been activated, even after both are unset.
	/// </summary>
	public bool UsedBothSkills() {
		return firstSkill != Config.Skills.uuids.None && secondSkill != Config.Skills.uuids.None ? true : false;
	}
}
