/*
 * After a build-up delay, a shockwave object parented to the character grows each frame up to a
 * scale set by the field range, fades near its end, and is then hidden. Awake creates that object
 * once from a prefab loaded by uuid and gives its SneezeDetectionScript a reference to this
 * controller. Update drives two stages in order: executeShockwave fires ExecuteShockwave once, and
 * processShockwave keeps ProcessShockwave running until the maximum scale is passed.
 * ResetSkill(false) only frees the character while the wave keeps growing, and the full reset also
 * hides the wave and resets detection.
 */
using DarkTonic.MasterAudio;
using UnityEngine;

public class SkillSneezeController : SkillSneezeStorage, ISkillController 
{

    private CharacterMainController characterMainController;
    private AnimationScript animationScript;
    private GameObject shockwave;
    private Vector3 originalShockwavePosition;
    private UISprite shockwaveSprite;
    private SneezeDetectionScript sneezeDetectionScript;

    /// <summary>
    /// Game time at which the sneeze fires; 0 means none is pending.
    /// </summary>
    private float executeShockwave = 0;
    private bool processShockwave = false;

    /// <summary>
    /// rangeScaleFirst is the scale for range one, and rangeScaleNext is added for each further
    /// field of range; alphaFadeStart makes the wave fade over the top 20 percent of its maximum
    /// scale.
    /// </summary>
    private float rangeScaleFirst = 0.45f;
    private float rangeScaleNext = 0.91f;
    private float alphaFadeStart = 0.8f;

    protected override void Awake()
    {
        base.Awake();
        characterMainController = GetComponent<CharacterMainController>();
        animationScript = characterMainController.GetAnimationScript();

        //initialize skill Shockwave
        var shockwaveObject = Resources.Load("Prefabs/Skills/" + uuid);
        shockwave = Instantiate(shockwaveObject) as GameObject;
        // The instance's spawn position is saved and then reused as its local offset under the
        // character in InitializeShockwave.
        originalShockwavePosition = shockwave.transform.position;
        InitializeShockwave();
    }

    private void InitializeShockwave()
    {
        sneezeDetectionScript = shockwave.GetComponent<SneezeDetectionScript>();
        shockwaveSprite = sneezeDetectionScript.visual;
        shockwave.name = "SneezeShockwave";
        shockwave.transform.parent = characterMainController.transform;
        shockwave.transform.localPosition = originalShockwavePosition;
        // Gives the detection script a reference back to this controller.
        sneezeDetectionScript.SetSkillSneezeController(this);
    }

    void Update()
    {
        if (!Singleton<GameManager>.Instance.IsPaused())
        {
            if (executeShockwave != 0 && executeShockwave <= Singleton<TimeManager>.Instance.GetTime(true))
            {
                ExecuteShockwave();
            }
            if (processShockwave)
            {
                ProcessShockwave();
            }
        }
    }

    public void Execute()
    {
        // The sneeze fires GetBuildUpDelay seconds later; the cooldown, active skill and blocked
        // status are set at once.
        executeShockwave = Singleton<TimeManager>.Instance.GetTime(true) + GetBuildUpDelay();
        animationScript.SetAnimation(Config.Animation.prefix.sneezeBuildUp);
        MasterAudio.FireCustomEvent("SneezeBuildUp");
        ActivateCooldown();
        characterMainController.SetActiveSkill(GetUuid());
        characterMainController.SetBlockedStatus(true);
        AddingUsageCounter();
        if (GetUsageCounter() >= 20 && Singleton<GameManager>.Instance.GetMissionStorage().GetMissionType() != Config.Mission.types.Practice)
        {
            Singleton<AchievementManager>.Instance.SetBooleanAchievementValue(Config.Achievements.uuids.MissionsUsedASkill20Times, true);
        }
    }

    private void ExecuteShockwave()
    {
        animationScript.SetAnimation(Config.Animation.prefix.sneeze);
        MasterAudio.FireCustomEvent("Sneeze");
        // Starts from zero scale so ProcessShockwave can grow it.
        shockwave.transform.localScale = new Vector3(0, 0, 0);
        shockwave.SetActive(true);
        processShockwave = true;
        // The partial reset clears executeShockwave, so the sneeze fires only once, and frees the
        // character, while the wave stays active and keeps growing.
        ResetSkill(false);
    }

    private void ProcessShockwave()
    {
        if (shockwave.transform.localScale.x <= GetMaxShockwaveScaleValue())
        {
            var shockwaveScale = shockwave.transform.localScale;
            // Each unpaused frame adds base speed times speed to every axis.
            shockwaveScale.x += GetShockwaveBaseSpeed() * GetShockwaveSpeed();
            shockwaveScale.y += GetShockwaveBaseSpeed() * GetShockwaveSpeed();
            shockwaveScale.z += GetShockwaveBaseSpeed() * GetShockwaveSpeed();
            shockwave.transform.localScale = shockwaveScale;
            if (shockwave.transform.localScale.x / GetMaxShockwaveScaleValue() > alphaFadeStart)
            {
                float startAlphaFadeValue = GetMaxShockwaveScaleValue() * alphaFadeStart;
                // Linear fade from 1 at 80 percent of the maximum to 0 at the maximum. With a
                // maximum of 2.27, fading starts above 1.816 and alpha is 0.5 at 2.043.
                shockwaveSprite.alpha = (1 - ((shockwave.transform.localScale.x - startAlphaFadeValue) / (GetMaxShockwaveScaleValue() - startAlphaFadeValue)));
            }
        }
        else
        {
            // Once the scale passes the maximum, the full reset hides the wave and returns the
            // character to sitting.
            ResetSkill();
        }
    }

    /// <summary>
    /// Range 1 gives 0.45, and range 3 gives 0.45 + 2 × 0.91 = 2.27.
    /// </summary>
    private float GetMaxShockwaveScaleValue()
    {
        return rangeScaleFirst + (GetFieldRange() - 1f) * rangeScaleNext; // 0.45 is range one, 0.91 is the amount of diagonal fields one increment in range means
    }

    public bool IsUsable()
    {
        // Requires CheckForHome to be true and no cheating.
        return characterMainController.GetPositionScript().CheckForHome() && !characterMainController.IsCheating();
    }

    public void ResetSkill(bool fullReset = true)
    {
        // Clearing executeShockwave cancels a pending sneeze, so Abort during the build-up stops
        // it.
        executeShockwave = 0;

        characterMainController.UnsetActiveSkill();
        characterMainController.SetBlockedStatus(false);
        shockwave.transform.localScale = new Vector3(0, 0, 0);
        shockwaveSprite.alpha = 1;
        if (fullReset)
        {
            shockwave.SetActive(false);
            processShockwave = false;
            animationScript.SetAnimation(Config.Animation.prefix.sit);
            sneezeDetectionScript.Reset();
        }
    }

    public void Abort()
    {
        ResetSkill();
    }

    float ISkillController.GetCooldownUntil()
    {
        return GetCooldownUntil();
    }
    int ISkillController.GetCharge()
    {
        return GetCharge();
    }
    Config.Skills.uuids ISkillController.GetUuid()
    {
        return GetUuid();
    }
    void ISkillController.Recalculate()
    {
        Recalculate();
    }
}
