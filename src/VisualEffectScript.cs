/*
 * Drives the on-screen effects attached to one classroom character: marker, bottom marker,
 * distracted, drop and tutorial animations, a countdown timer bar, and teacher-skill effects
 * spread over the neutral pupils. Each effect animation is loaded on its first request through a
 * getter. The getter places it at the top or bottom edge of the box collider and layers it at a
 * fixed depth offset from currentDepth, which OnZIndexChange keeps in sync. Show and Hide methods
 * pair status flags on CharacterStatusScript with animator triggers and resize the collider.
 * Distract and Timer start a countdown that Update advances through ProcessTimer and ends through
 * ResetDistraction or ResetTimer, both finishing in Reset.
 */
using UnityEngine;

public class VisualEffectScript : CCMonoBehaviour
{
    #region VARIABLES
    /// <summary>
    /// Sprite choices passed to EffectAnimation.SetSprite for the marker, bottom marker and
    /// tutorial marker.
    /// </summary>
    public enum effect
    {
        None,
        MarkerGreenArrowSmall,
        MarkerBlueArrowSmall,
        MarkerYellowArrowBig,
        TrophySpotMarker,
        TutorialHighlight,
        MarkerTutorialTap,
        MarkerCrosshair,
        PlaceHighlight,
        PlaceHighlightTarget2
    }

    /// <summary>
    /// Fill sprite for the countdown; ProcessTimer, Reset and SetTimer use it directly, so it must
    /// be assigned before Distract, Timer or any reset runs.
    /// </summary>
    public UISprite timerBar;
    public CharacterStatusScript characterStatusScript;
    /// <summary>
    /// Base draw depth that every effect is offset from: bottom marker -2, distracted +4, text and
    /// particles +5, timer bar +6, marker, drop and tutorial effects +8.
    /// </summary>
    public int currentDepth;

    /// <summary>
    /// Filled in Awake from the same GameObject; it supplies the map tile for highlights and raises
    /// depth changes.
    /// </summary>
    [HideInInspector]
    public PositionScript positionScript;

    private TeacherScript teacherScript;
    private AnimationScript animationScript;

    private float timerDuration;
    /// <summary>
    /// Absolute deadline on the TimeManager clock; 0 means no deadline, which is what Update tests
    /// before ending a distraction or timer.
    /// </summary>
    private float timerUntil;
    private bool timerIsActive = false;
    /// <summary>
    /// When true the bar fills from 0 up to 1 instead of draining from 1 down to 0; only SetTimer
    /// changes it.
    /// </summary>
    private bool timerRevertAmount = false;
    /// <summary>
    /// Shared by every instance: incremented when a character first becomes distracted and
    /// decremented in ResetDistraction, so it counts characters distracted at the same moment.
    /// </summary>
    public static int simultaneouslyDistractions = 0;
    /// <summary>
    /// Chooses which clock TimeManager.GetTime reads; Reset clears it, so it lasts for a single
    /// countdown.
    /// </summary>
    private bool useRealTime = false;
    /// <summary>
    /// Makes the "warning" trigger fire only once per countdown, and lets Distract rewind it when
    /// the countdown is refreshed.
    /// </summary>
    private bool distractionWarning = false;

    /// <summary>
    /// One emitter per neutral pupil, filled by Lullaby or Lovely and stopped by the matching Stop
    /// method; a new skill replaces the array.
    /// </summary>
    private EffectParticleEmitter[] effectParticleEmitterList;
    /// <summary>
    /// Each stays null until its getter first runs, and OnZIndexChange only updates the ones
    /// already loaded.
    /// </summary>
    private EffectAnimation effectAnimationMarker, effectAnimationMarkerBottom, effectAnimationDistracted, effectAnimationTutorialHighlight, effectAnimationTutorialMarker, effectAnimationDrop;

    private BoxCollider boxCollider;
    /// <summary>
    /// Top-centre and bottom-centre of the collider in local space, used as offsets for effects
    /// loaded under this transform.
    /// </summary>
    Vector2 visualPosition;
    Vector2 visualPositionBottom;
    /// <summary>
    /// Guards ShowMarker and HideMarker so repeated calls do not restart the fade animations.
    /// </summary>
    bool markerVisible = false;

    /// <summary>
    /// Animation state captured when a distraction starts and restored by ResetDistraction.
    /// </summary>
    private Config.Animation.prefix lastAnimationPrefix = Config.Animation.prefix.stand;
    private float lastAnimationDirection;
    #endregion

    #region INITILIZATION_FUNCTIONS
    /// <summary>
    /// Subscribes to depth changes; OnDisable removes the same handler, so a disabled object stops
    /// reacting to them.
    /// </summary>
    void OnEnable()
    {
        if (positionScript != null)
        {
            positionScript.OnZIndexChange += new PositionScript.ZIndexChanged(OnZIndexChange);
        }
    }

    void OnDisable()
    {
        if (positionScript != null)
        {
            positionScript.OnZIndexChange -= new PositionScript.ZIndexChanged(OnZIndexChange);
        }
    }

    /// <summary>
    /// Caches sibling components, computes the collider edge positions and seeds currentDepth from
    /// the UITexture, or from the UISprite if there is no texture; with neither, the inspector
    /// value stays.
    /// </summary>
    void Awake()
    {
        characterStatusScript = GetComponent<CharacterStatusScript>();
        animationScript = GetComponent<AnimationScript>();
        positionScript = GetComponent<PositionScript>();

        // InitilizePosition reads this collider, so the object needs a BoxCollider before any
        // effect getter runs.
        boxCollider = gameObject.collider as BoxCollider;

        InitilizePosition();

        UITexture uiTexture = gameObject.GetComponent<UITexture>();
        UISprite uiSprite = gameObject.GetComponent<UISprite>();

        if (uiTexture != null)
        {
            currentDepth = uiTexture.depth;
        }
        else if (uiSprite != null)
        {
            currentDepth = uiSprite.depth;
        }

        if (positionScript != null)
        {
            positionScript.OnZIndexChange += new PositionScript.ZIndexChanged(OnZIndexChange);
        }
    }

    /// <summary>
    /// With center.y 100 and size.y 200, the top point is y = 100 + 100 = 200 and the bottom is 100
    /// - 100 = 0, both at center.x. Each getter calls this again, so an effect's offset reflects
    /// the collider at the moment that effect is first loaded.
    /// </summary>
    public void InitilizePosition()
    {
        float x = boxCollider.center.x;
        float y = (boxCollider.size.y / 2) + boxCollider.center.y;
        float yBottom = boxCollider.center.y - (boxCollider.size.y / 2);
        visualPosition = new Vector2(x, y);
        visualPositionBottom = new Vector2(x, yBottom);
    }

    /// <summary>
    /// Lazy getter: it loads the effect under this transform, sets its offset and depth, calls
    /// Initialize, caches it, and returns the cached copy on every later call. The bottom marker
    /// sits at currentDepth - 2, so it draws behind the character.
    /// </summary>
    EffectAnimation GetEffectAnimationMarkerBottom()
    {
        if (effectAnimationMarkerBottom == null)
        {
            effectAnimationMarkerBottom = EffectManager.Instance.LoadAnimationEffect("MarkerBottom", transform);
            
            InitilizePosition();
            effectAnimationMarkerBottom.offset = visualPositionBottom;

            effectAnimationMarkerBottom.SetDepth(currentDepth - 2);
            effectAnimationMarkerBottom.Initialize();
        }

        return effectAnimationMarkerBottom;
    }

    EffectAnimation GetEffectAnimationDistracted()
    {
        if (effectAnimationDistracted == null)
        {
            effectAnimationDistracted = EffectManager.Instance.LoadAnimationEffect("Distracted", transform);
            
            InitilizePosition();
            effectAnimationDistracted.offset = visualPosition;

            // +4 matches the offset OnZIndexChange applies later, keeping the distracted effect
            // below the timer bar at +6.
            effectAnimationDistracted.SetDepth(currentDepth + 4);
            effectAnimationDistracted.Initialize();
        }
        return effectAnimationDistracted;
    }

    EffectAnimation GetEffectAnimationDrop()
    {
        if (effectAnimationDrop == null)
        {
            effectAnimationDrop = EffectManager.Instance.LoadAnimationEffect("Drop", transform);
            
            InitilizePosition();
            effectAnimationDrop.offset = visualPosition;

            // Drop uses the top offset and the same +8 layer as the marker.
            effectAnimationDrop.SetDepth(currentDepth + 8);
            effectAnimationDrop.Initialize();
        }
        return effectAnimationDrop;
    }

    /// <summary>
    /// Public so other code can drive the marker directly; calling it creates the marker if it does
    /// not exist yet.
    /// </summary>
    public EffectAnimation GetEffectAnimationMarker()
    {
        if (effectAnimationMarker == null)
        {
            effectAnimationMarker = EffectManager.Instance.LoadAnimationEffect("Marker", transform);

            InitilizePosition();
            effectAnimationMarker.offset = visualPosition;

            effectAnimationMarker.SetDepth(currentDepth + 8);
            effectAnimationMarker.Initialize();
        }

        return effectAnimationMarker;
    }

    /// <summary>
    /// OnZIndexChange does not update the two tutorial effects; SetTutorialHighlightDepth and
    /// SetTutorialMarkerDepth re-apply their depth relative to currentDepth.
    /// </summary>
    public EffectAnimation GetEffectAnimationTutorialHighlight()
    {
        if (effectAnimationTutorialHighlight == null)
        {
            effectAnimationTutorialHighlight = EffectManager.Instance.LoadAnimationEffect("HighlightTutorial", transform);

            InitilizePosition();
            effectAnimationTutorialHighlight.offset = visualPosition;

            effectAnimationTutorialHighlight.SetDepth(currentDepth + 8);
            effectAnimationTutorialHighlight.Initialize();
        }

        return effectAnimationTutorialHighlight;
    }

    public EffectAnimation GetEffectAnimationTutorialMarker()
    {
        if (effectAnimationTutorialMarker == null)
        {
            effectAnimationTutorialMarker = EffectManager.Instance.LoadAnimationEffect("MarkerTutorial", transform);

            InitilizePosition();
            effectAnimationTutorialMarker.offset = visualPosition;

            effectAnimationTutorialMarker.SetDepth(currentDepth + 8);
            effectAnimationTutorialMarker.Initialize();
        }

        return effectAnimationTutorialMarker;
    }
    #endregion

    #region MONOBEHAVIOUR_FUNCTIONS
    /// <summary>
    /// While the game is not paused, it advances the bar and then checks the single shared
    /// deadline. Whichever status the character holds, Distracted or Timer, decides the reset that
    /// runs once the clock reaches timerUntil.
    /// </summary>
    void Update ()
    {
        if (!GameManager.Instance.IsPaused())
        {
            if (timerIsActive)
            {
                ProcessTimer();
            }

            if (timerUntil != 0 && TimeManager.Instance.GetTime(useRealTime) >= timerUntil && characterStatusScript.HasStatus(CharacterStatusScript.status.Distracted))
            {
                ResetDistraction();
            }

            if (timerUntil != 0 && TimeManager.Instance.GetTime(useRealTime) >= timerUntil && characterStatusScript.HasStatus(CharacterStatusScript.status.Timer))
            {
                ResetTimer();
            }
        }
    }

    /// <summary>
    /// Re-applies the same offsets the getters used, so layering survives reordering. For example,
    /// depth 20 puts the bottom marker at 18, the distracted effect at 24, the bar at 26 and the
    /// marker and drop at 28.
    /// </summary>
    void OnZIndexChange(int depth)
    {
        currentDepth = depth;
        if (effectAnimationMarker != null)
        {
            effectAnimationMarker.SetDepth(depth + 8);
        }
        if (effectAnimationMarkerBottom != null)
        {
            effectAnimationMarkerBottom.SetDepth(depth - 2);
        }
        if (effectAnimationDistracted != null)
        {
            effectAnimationDistracted.SetDepth(depth + 4);
        }
        if (effectAnimationDrop != null)
        {
            effectAnimationDrop.SetDepth(depth + 8);
        }
        if (timerBar != null)
        {
            timerBar.depth = depth + 6;
        }
    }
    #endregion

    #region CUSTOM_FUNCTIONS

    /// <summary>
    /// Does nothing if the character already holds the given status; with no CharacterStatusScript
    /// it always runs. A character tagged Teacher fades in its bottom marker instead of colouring
    /// its map tile. It ends by widening the collider with 2000, the value the Show methods pair
    /// with 900 in the Hide methods.
    /// </summary>
    public void ShowHighlight(MapTileScript.effect mapTileEffect = MapTileScript.effect.Green, effect effect = effect.MarkerGreenArrowSmall, CharacterStatusScript.status characterStatus = CharacterStatusScript.status.Highlighted, bool hoverAnimation = false)
    {
        if (characterStatusScript == null || !characterStatusScript.HasStatus(characterStatus))
        {
            if (mapTileEffect != MapTileScript.effect.None)
            {
                if (!gameObject.CompareTag("Teacher"))
                {
                    positionScript.GetMapTileScript().SetEffect(mapTileEffect);
                }
                else
                {
                    GetEffectAnimationMarkerBottom().GetAnimator().SetTrigger("fadeIn");
                }
            }

            // A None status is never added, so the status guard above cannot block later calls
            // made with None.
            if (characterStatusScript != null && characterStatus != CharacterStatusScript.status.None)
            {
                characterStatusScript.AddStatus(characterStatus);
            }

            if (hoverAnimation)
            {
                GetEffectAnimationMarker().GetAnimator().SetBool("hover", true);
            }

            GetEffectAnimationMarker().SetSprite(effect);
            GetEffectAnimationMarker().GetAnimator().SetTrigger("fadeIn");

            var boxCollider = collider as BoxCollider;

            Helper.AdjustColliderSize(boxCollider, 2000f);
        }
    }

    /// <summary>
    /// Uses the Highlighted status as its guard and shows a blue arrow above the character plus a
    /// place highlight beneath it.
    /// </summary>
    public void ShowGlowHighlight(bool hoverEffect = true)
    {
        if (!characterStatusScript.HasStatus(CharacterStatusScript.status.Highlighted))
        {
            characterStatusScript.AddStatus(CharacterStatusScript.status.Highlighted);
            GetEffectAnimationMarker().SetSprite(effect.MarkerBlueArrowSmall);
            GetEffectAnimationMarker().GetAnimator().SetTrigger("fadeIn");

            if (hoverEffect)
            {
                GetEffectAnimationMarker().GetAnimator().SetBool("hover", true);
            }

            // Highlight under target

            if (animationScript.animationIdentifier == Config.MapEditor.targetTypes.Target2.ToString())
            {
                // The animation identifier, compared with the Target2 name, picks both the sprite
                // and the position: (-3, 60) for Target2, (0, 50) otherwise.
                GetEffectAnimationMarkerBottom().SetSprite(effect.PlaceHighlightTarget2);
                GetEffectAnimationMarkerBottom().SetPosition(new Vector3(-3, 60, 0));
            }
            else
            {
                GetEffectAnimationMarkerBottom().SetSprite(effect.PlaceHighlight);
                GetEffectAnimationMarkerBottom().SetPosition(new Vector3(0, 50, 0));
            }

            GetEffectAnimationMarkerBottom().GetAnimator().SetTrigger("fadeIn");
            
            var boxCollider = collider as BoxCollider;

            Helper.AdjustColliderSize(boxCollider, 2000f);
        }
    }

    /// <summary>
    /// Undoes ShowGlowHighlight only while Highlighted is set, fading out both markers, stopping
    /// hover and shrinking the collider back with 900.
    /// </summary>
    public void HideGlowHighlight()
    {
        if (characterStatusScript.HasStatus(CharacterStatusScript.status.Highlighted))
        {
            characterStatusScript.RemoveStatus(CharacterStatusScript.status.Highlighted);

            GetEffectAnimationMarker().GetAnimator().SetTrigger("fadeOut");
            GetEffectAnimationMarkerBottom().GetAnimator().SetTrigger("fadeOut");
            GetEffectAnimationMarker().GetAnimator().SetBool("hover", false);

            var boxCollider = collider as BoxCollider;

            Helper.AdjustColliderSize(boxCollider, 900f);
        }
    }

    /// <summary>
    /// Tracked only by markerVisible, not by any character status, so it works on objects that
    /// ShowHighlight would skip.
    /// </summary>
    public void ShowMarker(effect effect, bool hoverAnimation = false)
    {
        if (!markerVisible)
        {
            markerVisible = true;
            if (hoverAnimation)
            {
                GetEffectAnimationMarker().GetAnimator().SetBool("hover", true);
            }

            GetEffectAnimationMarker().SetSprite(effect);
            GetEffectAnimationMarker().GetAnimator().SetTrigger("fadeIn");

            var boxCollider = collider as BoxCollider;

            Helper.AdjustColliderSize(boxCollider, 2000f);
        }
    }

    /// <summary>
    /// Has no guard, so each call replays the sound and the fade-in. The map-tile or Teacher
    /// bottom-marker choice mirrors ShowHighlight, and the collider grows only when asked.
    /// </summary>
    public void ShowTutorialMarker(effect effect, bool hoverAnimation = false, MapTileScript.effect mapTileEffect = MapTileScript.effect.None, bool colliderAdjustment = false)
    {
        MasterAudio.FireCustomEvent("TutorialHand");

        if (hoverAnimation)
        {
            GetEffectAnimationTutorialMarker().GetAnimator().SetBool("hover", true);
        }
        
        if (mapTileEffect != MapTileScript.effect.None)
        {
            if (!gameObject.CompareTag("Teacher"))
            {
                positionScript.GetMapTileScript().SetEffect(mapTileEffect);
            }
            else
            {
                GetEffectAnimationMarkerBottom().GetAnimator().SetTrigger("fadeIn");
            }
        }

        GetEffectAnimationTutorialMarker().SetSprite(effect);
        GetEffectAnimationTutorialMarker().GetAnimator().SetTrigger("fadeIn");

        if (colliderAdjustment)
        {
            var boxCollider = collider as BoxCollider;
        
            Helper.AdjustColliderSize(boxCollider, 2000f);
        }
    }

    /// <summary>
    /// The "draw" trigger here pairs with the "hide" trigger in HideTutorialHighlight.
    /// </summary>
    public void ShowTutorialHighlight()
    {
        MasterAudio.FireCustomEvent("TutorialCircle");

        GetEffectAnimationTutorialHighlight().GetAnimator().SetTrigger("draw");
    }

    public void HideTutorialHighlight()
    {
        GetEffectAnimationTutorialHighlight().GetAnimator().SetTrigger("hide");
    }

    public void SetTutorialHighlightScale(Vector3 scaleValue)
    {
        GetEffectAnimationTutorialHighlight().SetScale(scaleValue);
    }

    /// <summary>
    /// The value is relative to currentDepth, so the default 8 restores the layer the getter first
    /// used; calling it creates the marker if needed.
    /// </summary>
    public void SetMarkerDepth(int depthValue = 8)
    {
        GetEffectAnimationMarker().SetDepth(currentDepth + depthValue);
    }

    /// <summary>
    /// Overrides the offset set from the collider top; this and the other setters all create the
    /// effect on first use.
    /// </summary>
    public void SetMarkerPosition(Vector3 position)
    {
        GetEffectAnimationMarker().SetPosition(position);
    }

    public void SetTutorialHighlightDepth(int depthValue = 8)
    {
        GetEffectAnimationTutorialHighlight().SetDepth(currentDepth + depthValue);
    }

    public void SetTutorialHighlightPosition(Vector3 position)
    {
        GetEffectAnimationTutorialHighlight().SetPosition(position);
    }

    public void SetTutorialMarkerDepth(int depthValue = 8)
    {
        GetEffectAnimationTutorialMarker().SetDepth(currentDepth + depthValue);
    }

    public void SetTutorialMarkerPosition(Vector3 position)
    {
        GetEffectAnimationTutorialMarker().SetPosition(position);
    }

    public void SetTutorialMarkerScale(Vector3 scaleValue)
    {
        GetEffectAnimationTutorialMarker().SetScale(scaleValue);
    }

    /// <summary>
    /// Clears the map tile effect to None whatever ShowTutorialMarker set; a Teacher fades out its
    /// bottom marker instead. The collider shrinks only when asked, matching ShowTutorialMarker.
    /// </summary>
    public void HideTutorialMarker(bool colliderAdjustment = false)
    {
        GetEffectAnimationTutorialMarker().GetAnimator().SetBool("hover", false);
        GetEffectAnimationTutorialMarker().GetAnimator().SetTrigger("fadeOut");

        if (positionScript != null)
        {
            if (!gameObject.CompareTag("Teacher"))
            {
                positionScript.GetMapTileScript().SetEffect(MapTileScript.effect.None);
            }
            else
            {
                GetEffectAnimationMarkerBottom().GetAnimator().SetTrigger("fadeOut");
            }
        }

        if (colliderAdjustment)
        {
            var boxCollider = collider as BoxCollider;

            Helper.AdjustColliderSize(boxCollider, 900f);
        }
    }

    /// <summary>
    /// forceHide fades the marker out even when markerVisible is false, which is the case after
    /// ShowHighlight or ShowGlowHighlight, since neither sets that flag.
    /// </summary>
    public void HideMarker(bool forceHide = false)
    {
        if (markerVisible || forceHide)
        {
            markerVisible = false;
            GetEffectAnimationMarker().GetAnimator().SetBool("hover", false);
            GetEffectAnimationMarker().GetAnimator().SetTrigger("fadeOut");

            var boxCollider = collider as BoxCollider;

            Helper.AdjustColliderSize(boxCollider, 900f);
        }
    }

    /// <summary>
    /// Mirrors ShowHighlight: it acts only if the status is present or there is no status script,
    /// then removes that status, fades the marker and clears the tile or bottom marker.
    /// </summary>
    public void HideHighlight(CharacterStatusScript.status characterStatus = CharacterStatusScript.status.Highlighted)
    {
        if (characterStatusScript == null || characterStatusScript.HasStatus(characterStatus))
        {
            if (characterStatusScript != null)
            {
                characterStatusScript.RemoveStatus(characterStatus);
            }

            GetEffectAnimationMarker().GetAnimator().SetBool("hover", false);
            GetEffectAnimationMarker().GetAnimator().SetTrigger("fadeOut");

            if (positionScript != null)
            {
                if (!gameObject.CompareTag("Teacher"))
                {
                    positionScript.GetMapTileScript().SetEffect(MapTileScript.effect.None);
                }
                else
                {
                    GetEffectAnimationMarkerBottom().GetAnimator().SetTrigger("fadeOut");
                }
            }

            var boxCollider = collider as BoxCollider;

            Helper.AdjustColliderSize(boxCollider, 900f);
        }
    }

    /// <summary>
    /// Only the first call of a distraction records the current animation and raises the shared
    /// counter. Every call restarts the countdown from now. For example, distracted at t = 10 for 8
    /// s ends at 18; a new hit at t = 15 for 8 s moves the end to 23, and the counter still counts
    /// this character once.
    /// </summary>
    public void Distract(float effectDuration, string hitTextType = "hit")
    {
        if (!characterStatusScript.HasStatus(CharacterStatusScript.status.Distracted))
        {
            lastAnimationPrefix = animationScript.GetCurrentAnimationPrefix();
            lastAnimationDirection = animationScript.GetCurrentDirecrtionValue();
            VisualEffectScript.simultaneouslyDistractions++;

            characterStatusScript.AddStatus(CharacterStatusScript.status.Distracted);

            // Two or more characters distracted at once unlock the achievement, except in Practice
            // missions.
            if (VisualEffectScript.simultaneouslyDistractions >= 2 && GameManager.Instance.GetMissionStorage().GetMissionType() != Config.Mission.types.Practice)
            {
                AchievementManager.Instance.SetBooleanAchievementValue(Config.Achievements.uuids.MissionsDistractTwoOpponentsSimultaneously, true);
            }
        }

        GetEffectAnimationDistracted().GetAnimator().SetBool("distracted", true);

        timerIsActive = true;
        // timerRevertAmount keeps its last value from SetTimer, so the bar drains unless a
        // reverted Timer ran before.
        timerDuration = effectDuration;
        timerUntil = TimeManager.Instance.GetTime(useRealTime) + effectDuration;

        // Passing null skips the floating text; any other string is used as the text effect type.
        if (hitTextType != null)
        {
            TriggerEffectText(hitTextType);
        }

        // A refreshed countdown rewinds the warning, so it can fire again when the new countdown
        // drops to 5.
        if (distractionWarning)
        {
            distractionWarning = false;
            GetEffectAnimationDistracted().GetAnimator().SetTrigger("resetWarning");
        }

        // A TeacherScript on this object selects the teacher branch; any other object is handled
        // as the teacher's pet.
        TeacherScript tempTeacherScript = gameObject.GetComponent<TeacherScript>();

        if (tempTeacherScript != null)
        {
            animationScript.SetAnimation(Config.Animation.prefix.stand);

            if (GameManager.Instance.GetMissionStorage().GetMissionType() != Config.Mission.types.Practice)
            {
                AchievementManager.Instance.AddAchievementValue(Config.Achievements.uuids.MissionsDistractedATeacher5TimesDuringAMission, 1);
                AchievementManager.Instance.AddAchievementValue(Config.Achievements.uuids.MissionsDistractedATeacher10TimesDuringAMission, 1);
            }

            if (TutorialManager.Instance.IsInTutorial())
            {
                TutorialManager.Instance.SetActionDone(Config.Tutorial.actionNames.TeacherDistracted);
            }

            ClassroomManager.Instance.SetDistractingTeacherStatus();
        }
        else
        {
            if (GameManager.Instance.GetMissionStorage().GetMissionType() != Config.Mission.types.Practice)
            {
                AchievementManager.Instance.AddAchievementValue(Config.Achievements.uuids.MissionsDistractedATeacherPet5TimesDuringAMission, 1);
                AchievementManager.Instance.AddAchievementValue(Config.Achievements.uuids.MissionsDistractedATeacherPet10TimesDuringAMission, 1);
            }

            if (TutorialManager.Instance.IsInTutorial())
            {
                TutorialManager.Instance.SetActionDone(Config.Tutorial.actionNames.TeachersPetDistracted);
            }

            ClassroomManager.Instance.SetDistractingTeachersPetStatus();
        } 
    }

    /// <summary>
    /// The trigger name is passed straight to the drop animator; DropStop returns it with "Idle".
    /// </summary>
    public void Drop(string trigger = "Drop")
    {
        GetEffectAnimationDrop().GetAnimator().SetTrigger(trigger);
    }

    public void DropStop()
    {
        GetEffectAnimationDrop().GetAnimator().SetTrigger("Idle");
    }

    /// <summary>
    /// Plays Drop on every NeutralPupil's VisualEffectScript and schedules IntimidatorStop 3
    /// seconds later through SafeInvoke, which takes the method name as a string, so renaming the
    /// stop method needs the same change here.
    /// </summary>
    public void Intimidator()
    {
        var characterList = ClassroomRendererManager.Instance.GetCharacterByTag("NeutralPupil");
        
        if (characterList != null)
        {
            for (int i = 0; i < characterList.Count; i++)
            {
                characterList[i].GetComponent<VisualEffectScript>().Drop();
            }
        }

        SafeInvoke("IntimidatorStop", 3f);
    }

    /// <summary>
    /// Returns every pupil to Idle and unpauses the TeacherScript on this object, so it needs a
    /// TeacherScript.
    /// </summary>
    public void IntimidatorStop()
    {
        var characterList = ClassroomRendererManager.Instance.GetCharacterByTag("NeutralPupil");
        
        if (characterList != null)
        {
            for (int i = 0; i < characterList.Count; i++)
            {
                characterList[i].GetComponent<VisualEffectScript>().DropStop();
            }
        }

        var tempTeacherScript = gameObject.GetComponent<TeacherScript>();
        tempTeacherScript.SetPause(false);
    }

    /// <summary>
    /// Creates one emitter per neutral pupil at that pupil's world position, 5 above its UITexture
    /// depth, so each pupil needs a UITexture. The stop is scheduled only when a pupil list was
    /// found.
    /// </summary>
    public void Lullaby()
    {
        var characterList = ClassroomRendererManager.Instance.GetCharacterByTag("NeutralPupil");
        
        if (characterList != null)
        {
            effectParticleEmitterList = new EffectParticleEmitter[characterList.Count];

            for (int i = 0; i < characterList.Count; i++)
            {
                effectParticleEmitterList[i] = EffectManager.Instance.LoadParticleEmitter(Config.TeacherSkills.uuids.Lullaby.ToString(), ClassroomRendererManager.Instance.uiContainerTransform);
                effectParticleEmitterList[i].SetDepth(characterList[i].GetComponent<UITexture>().depth + 5);
                effectParticleEmitterList[i].SetSpawnPosition(characterList[i].transform.position);
                effectParticleEmitterList[i].StartEffect();
            }
            
            SafeInvoke("LullabyStop", 3f);
        }
    }

    /// <summary>
    /// Stops every emitter stored by the last skill, then unpauses this object's TeacherScript.
    /// </summary>
    public void LullabyStop()
    {
        for (int i = 0; i < effectParticleEmitterList.Length; i++)
        {
            effectParticleEmitterList[i].StopEffect();
        }
        
        var tempTeacherScript = gameObject.GetComponent<TeacherScript>();
        tempTeacherScript.SetPause(false);
    }

    /// <summary>
    /// Same emitter set-up as Lullaby, and it also turns on each pupil's CharmingScript lovely
    /// status, so each pupil needs that component.
    /// </summary>
    public void Lovely()
    {
        var characterList = ClassroomRendererManager.Instance.GetCharacterByTag("NeutralPupil");
        
        if (characterList != null)
        {
            effectParticleEmitterList = new EffectParticleEmitter[characterList.Count];

            for (int i = 0; i < characterList.Count; i++)
            {
                effectParticleEmitterList[i] = EffectManager.Instance.LoadParticleEmitter(Config.TeacherSkills.uuids.Lovely.ToString(), ClassroomRendererManager.Instance.uiContainerTransform);
                effectParticleEmitterList[i].SetDepth(characterList[i].GetComponent<UITexture>().depth + 5);
                effectParticleEmitterList[i].SetSpawnPosition(characterList[i].transform.position);
                effectParticleEmitterList[i].StartEffect();

                CharmingScript tempCharmingScript = characterList[i].GetComponent<CharmingScript>();
                tempCharmingScript.SetLovelyStatus(true);
            }

            SafeInvoke("LovelyStop", 3f);
        }
    }

    public void LovelyStop()
    {
        for (int i = 0; i < effectParticleEmitterList.Length; i++)
        {
            effectParticleEmitterList[i].StopEffect();
        }

        var tempTeacherScript = gameObject.GetComponent<TeacherScript>();
        tempTeacherScript.SetPause(false);
    }

    /// <summary>
    /// The text starts at this object's world position, raised by the collider center's y scaled by
    /// the constant, and is parented to the shared UI container at currentDepth + 5.
    /// </summary>
    public void TriggerEffectText(string type)
    {
        BoxCollider bodyBoxCollider = gameObject.collider as BoxCollider;

        Vector3 effectPosition = gameObject.transform.position;
        effectPosition.y += bodyBoxCollider.center.y * 0.002777778f;

        EffectText effectText = EffectManager.Instance.LoadTextEffect(type, ClassroomRendererManager.Instance.uiContainerTransform);
        effectText.SetDepth(currentDepth + 5);
        effectText.SetPosition(effectPosition);
        effectText.StartEffect();
    }

    /// <summary>
    /// The bar is reverted here, so it fills from 0 up to 1 as time passes.
    /// </summary>
    public void Timer(float effectDuration)
    {
        SetTimer(effectDuration, timerBar, true);
    }

    /// <summary>
    /// The fill comes from the remaining share of the duration. With duration 10, timerUntil 30 and
    /// time 26, 4 s remain and the amount is 0.4, or 0.6 when reverted. The bar is written only
    /// while its sprite is enabled.
    /// </summary>
    private void ProcessTimer()
    {
        float timeCurrent = TimeManager.Instance.GetTime(useRealTime);
        float timeLeft = timerUntil - timeCurrent;
        float amount = timeLeft / timerDuration;
        
        if (timerRevertAmount)
        {
            amount = 1 - amount;
        }

        if (characterStatusScript.HasStatus(CharacterStatusScript.status.Distracted))
        {
            // Seconds left, rounded for the label: 5.4 gives 5, which is at or below 5, so the
            // warning trigger fires once.
            int value = Mathf.RoundToInt(timerUntil - TimeManager.Instance.GetTime(useRealTime));
            GetEffectAnimationDistracted().uiLabel.text = value.ToString();

            if (value <= 5 && !distractionWarning)
            {
                distractionWarning = true;
                GetEffectAnimationDistracted().GetAnimator().SetTrigger("warning");
            }
        }

        if (timerBar.enabled)
        {
            timerBar.fillAmount = amount;
        }
    }

    /// <summary>
    /// Lowers the shared counter, restores the animation saved by Distract (except on a
    /// TeachersPet), clears the status and hides the effect. A teacher that is interrupted is told
    /// the distraction ended, and Reset then clears the countdown.
    /// </summary>
    public void ResetDistraction()
    {
        VisualEffectScript.simultaneouslyDistractions--;

        if (!gameObject.CompareTag("TeachersPet"))
        {
            animationScript.SetAnimation(lastAnimationPrefix, lastAnimationDirection);
        }

        characterStatusScript.RemoveStatus(CharacterStatusScript.status.Distracted);
        GetEffectAnimationDistracted().GetAnimator().SetBool("distracted", false);

        TeacherScript tempTeacherScript = gameObject.GetComponent<TeacherScript>();

        // Check for interruption
        if (tempTeacherScript != null)
        {
            if (tempTeacherScript.IsInterrupted())
            {
                tempTeacherScript.EndOfInterrupedDistracted();
            }
        }

        Reset();
    }

    /// <summary>
    /// The bar is hidden at once by Reset, while removing the Timer status waits
    /// touchStateResetDelay seconds. Update cannot repeat the call in that gap, because timerUntil
    /// is already 0.
    /// </summary>
    public void ResetTimer(float touchStateResetDelay = 0)
    {
        SafeInvoke("ResetTouchStateTimer", touchStateResetDelay);
        Reset();
    }

    public void ResetTouchStateTimer()
    {
        characterStatusScript.RemoveStatus(CharacterStatusScript.status.Timer);
    }

    /// <summary>
    /// Shared end of both countdowns: it hides the bar, stops ProcessTimer and zeroes the deadline
    /// that Update tests. It also returns to the default clock, so UseRealTime must be called again
    /// for each new countdown.
    /// </summary>
    void Reset()
    {
        timerBar.gameObject.SetActive(false);
        distractionWarning = false;
        timerIsActive = false;
        timerUntil = 0;
        useRealTime = false;
    }

    /// <summary>
    /// Returns this so it can be chained, as in UseRealTime().Timer(5); it must come before the
    /// call that sets the deadline.
    /// </summary>
    public VisualEffectScript UseRealTime()
    {
        useRealTime = true;
        return this;
    }

    /// <summary>
    /// Sets the deadline on the selected clock and starts the bar full (1) when draining, or empty
    /// (0) when reverted, so the first ProcessTimer frame does not jump. It then shows the bar
    /// object.
    /// </summary>
    private void SetTimer(float duration, UISprite timerObject, bool revertAmount = false)
    {
        timerRevertAmount = revertAmount;
        timerIsActive = true;
        timerDuration = duration;
        timerUntil = TimeManager.Instance.GetTime(useRealTime) + duration;


        if (timerRevertAmount)
        {
            timerObject.fillAmount = 0;
        }
        else
        {
            timerObject.fillAmount = 1;
        }
        
        timerObject.gameObject.SetActive(true);
    }
    #endregion
}
