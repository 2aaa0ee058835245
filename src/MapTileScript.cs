/*
 * Holds the display and gameplay state of one map tile: coordinate, map index, z index, blocked
 * flag, movement status, and the effect and sub-effect overlays. SetStatus recolours the base
 * sprite, and the waypoint statuses also replace the colour that None restores. SetEffect fades
 * the effect overlay through animator triggers. SetEffectWithoutFade switches the effect and
 * sub-effect instantly and can schedule AutoHideEffect to clear them after a delay. Both cancel
 * any pending auto-hide first, and they skip changes equal to the stored state, which Reset and
 * HardStatusReset clear.
 */
using UnityEngine;
using System.Collections.Generic;

public class MapTileScript : CCMonoBehaviour
{
    public enum status
    {
        None,
        MovementPath,
        MovementTarget,
        WayPoint,
        MultiWayPoint,

        WayPointRemove
    }

    public enum effect
    {
        None,

        Green,
        Yellow,

        DistributionLink1,
        DistributionLink2,
        DistributionLink3,
        DistributionLink4,
        DistributionLink5,
        DistributionLink6,
        DistributionLink7,
        DistributionLink8,
        DistributionLink9,
        DistributionLink10,
        DistributionLink11
    }

    public enum subEffect
    {
        None,

        DistributionLinkArrowDownLeft,
        DistributionLinkArrowDownRight,
        DistributionLinkArrowUpLeft,
        DistributionLinkArrowUpRight,

        DistributionLinkMiddleDownLeft,
        DistributionLinkMiddleDownRight,
        DistributionLinkMiddleUpLeft,
        DistributionLinkMiddleUpRight,

        DistributionLinkMiddleDownLeftEnd,
        DistributionLinkMiddleDownRightEnd,
        DistributionLinkMiddleUpLeftEnd,
        DistributionLinkMiddleUpRightEnd,

        DistributionLinkCurveFinishedDownRightUpRight,
        DistributionLinkCurveFinishedDownLeftUpLeft,
        DistributionLinkCurveFinishedDownLeftDownRight,
        DistributionLinkCurveFinishedUpLeftUpRight,
        DistributionLinkCurveFinishedDownRightDownLeft,
        DistributionLinkCurveFinishedUpRightUpLeft,
        DistributionLinkCurveFinishedUpRightDownRight,
        DistributionLinkCurveFinishedUpLeftDownLeft,

        DistributionLinkCurveFinishedDownRightUpRightEnd,
        DistributionLinkCurveFinishedDownLeftUpLeftEnd,
        DistributionLinkCurveFinishedDownLeftDownRightEnd,
        DistributionLinkCurveFinishedUpLeftUpRightEnd,
        DistributionLinkCurveFinishedDownRightDownLeftEnd,
        DistributionLinkCurveFinishedUpRightUpLeftEnd,
        DistributionLinkCurveFinishedUpRightDownRightEnd,
        DistributionLinkCurveFinishedUpLeftDownLeftEnd,

        DistributionLinkCurveDownRightUpRight,
        DistributionLinkCurveDownLeftUpLeft,
        DistributionLinkCurveDownLeftDownRight,
        DistributionLinkCurveUpLeftUpRight,
        DistributionLinkCurveDownRightDownLeft,
        DistributionLinkCurveUpRightUpLeft,
        DistributionLinkCurveUpRightDownRight,
        DistributionLinkCurveUpLeftDownLeft,

        DistributionLinkStartArrowDownLeft,
        DistributionLinkStartArrowDownRight,
        DistributionLinkStartArrowUpLeft,
        DistributionLinkStartArrowUpRight,

        DistributionLinkStartDownLeft,
        DistributionLinkStartDownRight,
        DistributionLinkStartUpLeft,
        DistributionLinkStartUpRight,

        DistributionLinkPauseDownLeft,
        DistributionLinkPauseDownRight,
        DistributionLinkPauseUpLeft,
        DistributionLinkPauseUpRight,

        DistributionLinkPause,
        DistributionLinkStart,
        DistributionLinkMiddle,

        DistributionLinkCurveFinishedDownRight,
        DistributionLinkCurveFinished,
        DistributionLinkCurveFinishedUpRight,

        Green
    }

    public Color movementPathColor;
    public Color movementTargetColor;
    public Color wayPointColor;
    public Color multiWayPointColor;
    public UISprite visual;
    public UISprite visualEffect;
    public UISprite visualSubEffect;
    public int uiDepth = 1;

    private Color defaultColor;    
    private Vector2 coordinate;
    private int zIndex;
    private EffectAnimation effectAnimation;
    private bool blocked;
    /// <summary>
    /// Statuses that HasBlockedStatus reports as blocking; only MovementTarget. This is kept apart
    /// from the flag set through SetBlocked.
    /// </summary>
    private List<status> blockedMapTileStatusList = new List<status> { status.MovementTarget };
    private bool autoHide;
    private status currentStatus;
    /// <summary>
    /// The effect methods compare against these two fields to skip unchanged effects, so they must
    /// match what is actually shown.
    /// </summary>
    private effect currentEffect;
    private subEffect currentSubEffect;

    public string mapIndex = "Map";

    void Start()
    {
        // Captures the inspector colour as the fallback for status None, before any waypoint
        // status can replace it.
        defaultColor = visual.color;
        visual.depth = uiDepth;

        // The effect methods and Reset use effectAnimation, so they require a tile that has
        // visualEffect set. The sub-effect is drawn two depth levels above the tile.
        if (visualEffect != null)
        {
            effectAnimation = visualEffect.gameObject.GetComponent<EffectAnimation>();
            effectAnimation.SetDepth(uiDepth);

            visualSubEffect.depth = (uiDepth + 2);
        }
    }

    public void SetCoordinate(Vector2 coordinate)
    {
        this.coordinate = coordinate;
    }

    public void SetMapIndex(string index)
    {
        this.mapIndex = index;
    }    

    public Vector2 GetCoordinate()
    {
        return (coordinate);
    }

    public string GetMapIndex()
    {
        return (mapIndex);
    }

    public void SetZIndex(int zIndex, int depth = 0, bool setDepth = false)
    {
        this.zIndex = zIndex;

        // Depth is applied only when setDepth is true; otherwise only the z index is stored.
        if (setDepth)
        {
            this.uiDepth = depth;
            visual.depth = uiDepth;
        }
    }

    public int GetZIndex()
    {
        return (zIndex);
    }

    public void SetStatus(status status)
    {
        currentStatus = status;

        // WayPoint, MultiWayPoint and WayPointRemove overwrite defaultColor, while MovementPath
        // and MovementTarget only tint. For example, SetStatus(WayPoint) followed by
        // SetStatus(None) leaves the tile in wayPointColor, not its inspector colour.
        switch (status)
        {
            case status.MovementPath:
                SetColor(movementPathColor);
                break;

            case status.WayPoint:
                this.SetColor(wayPointColor);
                defaultColor = wayPointColor;
                break;

            case status.MultiWayPoint:
                this.SetColor(multiWayPointColor);
                defaultColor = multiWayPointColor;
                break;

            case status.WayPointRemove:
                SetColor(Color.white);
                defaultColor = Color.white;
                break;

            case status.MovementTarget:
                SetColor(movementTargetColor);
                break;

            case status.None:
                SetColor(defaultColor);
                break;
        }
    }    


    /// <summary>
    /// Swaps the sprite only; the stored effect and the animator are left unchanged.
    /// </summary>
    public void SetVisualEffectSprite(effect effect)
    {
        visualEffect.spriteName = "EffectMapTile" + effect;
    }

    public void SetVisualSubEffectSprite(subEffect subEffect)
    {
        visualSubEffect.spriteName = "EffectMapTile" + subEffect;
    }
    
    public void SetEffect(effect effect)
    {
        // Cancels a pending auto-hide so that it cannot clear the effect just set.
        if (autoHide)
        {
            SafeCancelInvoke();
            autoHide = false;
        }

        // Going from None to Green sets the sprite and fires fadeIn. Green to Yellow only swaps
        // the sprite. Yellow to None fires fadeOut and keeps the old sprite while it fades.
        if (currentEffect != effect)
        {
            // Hiding
            if (effect == effect.None)
            {
                effectAnimation.GetAnimator().SetTrigger("fadeOut");
            }
            // Showing
            else
            {
                visualEffect.spriteName = "EffectMapTile" + effect;

                // Smooth Show
                if (currentEffect == effect.None)
                {
                    effectAnimation.GetAnimator().SetTrigger("fadeIn");
                }
            }

            currentEffect = effect;
        }
    }

    /// <summary>
    /// An autoHide of -1 means no timer; any other value is passed to SafeInvoke as the delay
    /// before AutoHideEffect runs.
    /// </summary>
    public void SetEffectWithoutFade(effect effect, subEffect subEffect = subEffect.None, float autoHide = -1f)
    {
        if (this.autoHide)
        {
            SafeCancelInvoke();
            this.autoHide = false;
        }

        if (currentSubEffect != subEffect)
        {
            currentSubEffect = subEffect;

            // The sub-effect is hidden by deactivating its object rather than by changing its
            // sprite.
            if (subEffect == subEffect.None)
            {
                visualSubEffect.gameObject.SetActive(false);
            }
            else
            {
                visualSubEffect.gameObject.SetActive(true);
                visualSubEffect.spriteName = "EffectMapTile" + subEffect;
            }

        }

        if (currentEffect != effect)
        {
            // Hiding
            if (effect == effect.None)
            {
                effectAnimation.GetAnimator().SetTrigger("instantInvisible");
            }
            // Showing
            else
            {
                visualEffect.spriteName = "EffectMapTile" + effect;

                // The instant triggers mirror the fade triggers in SetEffect: instantVisible fires
                // only when coming from None, and instantInvisible only when going to None.
                if (currentEffect == effect.None)
                {
                    effectAnimation.GetAnimator().SetTrigger("instantVisible");
                }
            }

            currentEffect = effect;
        }
        
        if (autoHide != -1f)
        {
            // The flag lets a later effect call cancel this timer.
            this.autoHide = true;
            SafeInvoke("AutoHideEffect", autoHide);
        }
    }

    /// <summary>
    /// Clears the stored effect state without firing animator triggers. A following
    /// SetEffect(Green) therefore sees a change from None and fires fadeIn.
    /// </summary>
    public void HardStatusReset()
    {
        visualSubEffect.gameObject.SetActive(false);
        visualEffect.spriteName = "EffectMapTile" + effect.None;

        currentSubEffect = subEffect.None;
        currentEffect = effect.None;
    }   

    void AutoHideEffect()
    {
        // The flag is cleared first so the call below does not cancel invokes, and passing -1
        // schedules no new timer.
        this.autoHide = false;
        SetEffectWithoutFade(effect.None, subEffect.None, -1f);
    }

    public void SetWayPointColor(Color wayPointcolor)
    {
        wayPointColor = wayPointcolor;
    }
    
    void SetColor(Color color)
    {
        visual.color = color;
    }

    public void SetColorAlpha(float alpha = 0.5f)
    {
        visual.alpha = alpha;
    }

    public bool IsBlocked()
    {
        return (blocked);
    }

    public void SetBlocked(bool blocked)
    {
        this.blocked = blocked;
    }

    public bool HasStatus(status status)
    {
        return currentStatus == status;
    }

    public bool HasBlockedStatus()
    {
        if (blockedMapTileStatusList.Contains(currentStatus))
        {
            return true;
        }
        return false;
    }

    public status GetStatus()
    {
        return (currentStatus);
    }

    public void Reset()
    {
        // Status None restores defaultColor, which may be a waypoint colour. Effect fields are
        // cleared without touching the sprites, and unconsumed fade triggers are reset so a queued
        // fade does not play later.
        SetStatus(status.None);

        currentEffect = effect.None;
        currentSubEffect = subEffect.None;

        effectAnimation.GetAnimator().ResetTrigger("fadeIn");
        effectAnimation.GetAnimator().ResetTrigger("fadeOut");
    }

    public int GetWayPointCount()
    {
        // Counts active TeacherWayPointScript components on this tile and its children;
        // GetComponentsInChildren skips inactive objects by default.
        TeacherWayPointScript[] wayPointScriptCollection = gameObject.GetComponentsInChildren<TeacherWayPointScript>();
        
        return wayPointScriptCollection.Length;
    }
}
