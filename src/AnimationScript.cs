/*
 * Plays sprite-sheet animations on a UITexture by moving its uvRect over a grid of cells. Frame
 * range, loop, flip, texture file and collider preset come from AnimationManager, looked up by
 * identifier and animation name. StartAnimationScript must run first, since it fetches the manager
 * and sets renderFlag; until then Update draws nothing. An animation name is built from a prefix,
 * a direction name and an optional diagonal suffix, and a new name reloads data, texture, size,
 * rotation and collider in that order. GiveViewDirection and
 * GetDiagonalDirectionByTargetCoordinate turn map coordinates into the direction values and
 * suffixes that SetAnimation takes.
 */
using UnityEngine;
using System.Collections.Generic;

public class AnimationScript : CCMonoBehaviour
{
    // Animation Identifier
    public string animationIdentifier = "TeacherOld";
    public string defaultAnimation = "sitRightUp";
    // Global Objects
    public UITexture uiTextureComponent;
    // AnimationData
    AnimationManager animationManager;
    /// <summary>
    /// Name of the collider preset applied last; AdjustColliderDimensions compares against it
    /// before LoadAnimationData updates it, so the box collider is only rewritten when the preset
    /// changes.
    /// </summary>
    string colliderPreset = string.Empty;
    int spriteColumns, spriteRows;
    int frameStart, frameEnd;

    // StepData
    Texture2D sprite;
    string spriteFile = string.Empty;
    Vector2 offset;
    int columnNumber, rowNumber;
    Vector2 size;
    bool renderFlag = false;
    Rect uvRect;
    int currentStep;
    /// <summary>
    /// Zero-based cell indices, while frameStart and frameEnd are 1-based; startIndex is frameStart
    /// - 1.
    /// </summary>
    int currentIndex, startIndex;

    /// <summary>
    /// singleFrame also marks a finished non-looping animation, which stops Update from advancing
    /// it.
    /// </summary>
    bool singleFrame, reverse, loop, flip;
    int fps;
    string animationName = string.Empty;
    Config.Animation.prefix prefix;
    ReservoirScript reservoirScript;
    /// <summary>
    /// Direction values are the keys of Config.Animation.directionName; 250 is also what
    /// GiveViewDirection returns for a target with the same x and a larger y.
    /// </summary>
    float currentDirectionValue = 250f;
    float defaultAnimationDirection = 250f;
    /// <summary>
    /// Prefix and direction active before the latest SetAnimation(prefix, ...) call, read back by
    /// SetLastAnimation().
    /// </summary>
    Config.Animation.prefix lastPrefix = Config.Animation.prefix.stand;
    float lastDirection;

    CharacterMainController mainController;
    BoxCollider boxCollider;

    void Awake()
    {
        boxCollider = GetComponent<BoxCollider>();
    }

    void Start()
    {
        reservoirScript = GetComponent<ReservoirScript>();
    }

    void Update()
    {
        if (!GameManager.Instance.IsPaused() && renderFlag)
        {
            if (!singleFrame)
            {
                RenderAnimation();
            }
        }
    }

    public float GetCurrentDirecrtionValue()
    {
        return currentDirectionValue;
    }

    public Config.Animation.prefix GetCurrentAnimationPrefix()
    {
        return prefix;
    }

    public string GetCurrentDirecrtionName()
    {
        // Stays null when the current value has no entry in directionName.
        string name = null;
        if (Config.Animation.directionName.ContainsKey(GetCurrentDirecrtionValue()))
        {
            name = Config.Animation.directionName[GetCurrentDirecrtionValue()].ToString();
        }

        return name;
    }

    public string GetDirecrtionName(float direction)
    {
        string name = null;
        if (Config.Animation.directionName.ContainsKey(direction))
        {
            name = Config.Animation.directionName[direction].ToString();
        }

        return name;
    }

    public void SetCurrentDirectionValue(float currentDirection)
    {
        currentDirectionValue = currentDirection;
    }

    public float GetDefaultAnimationDirecrtion()
    {
        return defaultAnimationDirection;
    }

    /// <summary>
    /// Records which sprite set to use, loads defaultAnimation, resets the clock step and UV
    /// geometry, then enables drawing. A single-frame animation is drawn here once because Update
    /// never draws it.
    /// </summary>
    public void StartAnimationScript(string spriteName)
    {
        animationIdentifier = spriteName;
        animationManager = AnimationManager.Instance;
        SetAnimation(defaultAnimation);

        currentIndex = startIndex;
        currentStep = GetFrameStep();
        offset = new Vector2(0, 0);
        size = new Vector2(0, 0);
        uvRect = new Rect(0, 0, 0, 0);
        SetCellSize();
        SetUvRect();
        renderFlag = true;

        if (singleFrame)
        {
            RenderSingleFrame();
        }
    }

    public void SetDefaultAniamtion()
    {
        SetAnimation(defaultAnimation);
        currentIndex = startIndex;
        currentStep = GetFrameStep();
        SetCellSize();
        // Same row-based vertical offset as CalculateUVOffsets, using the row SetStartCellData
        // found; offset.x keeps its previous value.
        offset.y = 1f - ((rowNumber + 1) * size.y);
        SetUvRect();

        if (singleFrame)
        {
            RenderSingleFrame();
        }
    }

    /// <summary>
    /// Re-applies the stored prefix and direction; that call stores the current ones in their
    /// place, so two calls in a row switch back and forth.
    /// </summary>
    public void SetLastAnimation()
    {
        SetAnimation(this.lastPrefix, this.lastDirection);
    }

    public void SetLastAnimation(Config.Animation.prefix prefix, float direction)
    {
        SetAnimation(prefix, direction);
    }

    /// <summary>
    /// A direction of 0 keeps the current facing. A direction with no name adds nothing to the
    /// name, since concatenating null gives an empty part. Nothing reloads when the built name
    /// equals the one playing, so repeated calls do not restart the animation.
    /// </summary>
    public void SetAnimation(Config.Animation.prefix prefix, float direction = 0f, string diagonalDirection = null)
    {
        // Saved before overwriting so SetLastAnimation can return to this state.
        this.lastPrefix = this.prefix;
        this.lastDirection = currentDirectionValue;
        this.prefix = prefix;
        if (direction == 0f)
        {
            direction = GetCurrentDirecrtionValue();
        }
        SetCurrentDirectionValue(direction);
        string nextAnimationName = prefix.ToString() + GetDirecrtionName(direction);
        if(diagonalDirection != null) {
            nextAnimationName += diagonalDirection;
        }
        if (animationName != nextAnimationName)
        {
            SetAnimation(nextAnimationName);
            currentIndex = startIndex;
            currentStep = GetFrameStep();
            SetCellSize();

            if (singleFrame)
            {
                RenderSingleFrame();
            }
            else
            {
                // Draws the first cell at once and steps the index past it, so the next clock step
                // in RenderAnimation shows the second cell.
                CalculateUVOffsets();
                SetUvRect();

                if (reverse)
                {
                    currentIndex--;
                }
                else
                {
                    currentIndex++;
                }
            }
        }
    }

    /// <summary>
    /// Maps the zero-based currentIndex to a cell, counting rows from the top while UV y counts
    /// from the bottom. With 4 columns and 2 rows (cells 0.25 by 0.5), index 5 gives column 1 and
    /// row 1, so the offset is (0.25, 1 - 2 * 0.5 = 0).
    /// </summary>
    void CalculateUVOffsets()
    {
        float xIndex = currentIndex % spriteColumns;
        rowNumber = Mathf.FloorToInt(currentIndex / spriteColumns);

        float offsetX = xIndex * size.x;
        float offsetY = 1.0f - ((rowNumber + 1) * size.y);

        offset.x = offsetX;
        offset.y = offsetY;
    }

    public bool GetFlipStatus()
    {
        return flip;
    }

    /// <summary>
    /// LoadAnimationData must come first because the sprite file, start frames and grid size it
    /// sets are read by the three calls after it.
    /// </summary>
    public void SetAnimation(string animation)
    {
        rowNumber = 0;
        columnNumber = 0;
        animationName = animation;

        LoadAnimationData(animationName);
        LoadAnimationSprite();
        SetStartCellData();
        ResizeSprite();
    }

    private void ResizeSprite() {
        // Displayed size is one cell of the texture scaled by the resolution factor, e.g. a
        // 512-pixel-wide sheet at scale 1 with 4 columns gives width 128.
        uiTextureComponent.width = (int)(sprite.width*AppManager.Instance.GetResolutionScale())/spriteColumns;
        uiTextureComponent.height = (int)(sprite.height*AppManager.Instance.GetResolutionScale())/spriteRows;
    }

    public UITexture GetAnimationTexture()
    {
        return uiTextureComponent;
    }

    void LoadAnimationData(string animationName)
    {
        Dictionary<string, int> frameData = animationManager.GetAnimationFrameData(animationIdentifier, animationName);

        frameStart = frameData["frameStart"];
        frameEnd = frameData["frameEnd"];
        fps = frameData["fps"];
        spriteColumns = frameData["columns"];
        spriteRows = frameData["rows"];

        startIndex = frameStart - 1;

        singleFrame = false;
        reverse = false;

        // Equal start and end means one frame; start above end means the cells play backwards from
        // frameStart down to frameEnd.
        if (frameStart == frameEnd)
        {
            singleFrame = true;
        }

        if (frameStart > frameEnd)
        {
            reverse = true;
        }

        loop = animationManager.GetAnimationLoopData(animationIdentifier, animationName);
        flip = animationManager.GetAnimationFlipData(animationIdentifier, animationName);
        spriteFile = animationManager.GetAnimationFileData(animationIdentifier, animationName);

        AdjustColliderDimensions(animationName);

        if (flip)
        {
            // rotation.y is the quaternion's y component, 0 when unrotated and 1 after a
            // 180-degree turn about y, so these checks keep the texture from being turned twice.
            if (uiTextureComponent.gameObject.transform.rotation.y == 0)
            {
                uiTextureComponent.gameObject.transform.Rotate(new Vector3(0, 180, 0));
            }
        }
        else if (!flip)
        {
            if (uiTextureComponent.gameObject.transform.rotation.y == 1)
            {
                uiTextureComponent.gameObject.transform.Rotate(new Vector3(0, -180f, 0));
            }
        }

        //Redraw the reservoir
        if (reservoirScript != null)
        {
            reservoirScript.RecalcReservoirPosition();
        }

        colliderPreset = animationManager.GetColliderPresetName(animationIdentifier, animationName);
    }

    void AdjustColliderDimensions(string animationName)
    {
        // Adjust collider dimensions
        string colliderPresetName = animationManager.GetColliderPresetName(animationIdentifier, animationName);
        if (colliderPreset != colliderPresetName)
        {
            Dictionary<string, int> colliderData = animationManager.GetColliderData(animationIdentifier, colliderPresetName);
            BoxCollider collider = boxCollider;
            if (collider != null)
            {
                Vector3 localCenter = collider.center;
                Vector3 localSize = collider.size;

                localCenter.x = colliderData["centerX"];
                localCenter.y = colliderData["centerY"];
                localSize.x = colliderData["sizeX"];
                localSize.y = colliderData["sizeY"];

                collider.center = localCenter;
                collider.size = localSize;
            }
        }
    }

    void LoadAnimationSprite()
    {
        // The texture is fetched only when the file name differs from the loaded texture's name,
        // so animations sharing one sheet reuse it.
        if (sprite == null || sprite.name != spriteFile)
        {
            sprite = ResourceManager.Instance.GetTexture2D("Textures/Animation/" + AppManager.Instance.GetResolution() + "/" + animationIdentifier + "/" + spriteFile);
        }

        uiTextureComponent.mainTexture = sprite;
    }

    /// <summary>
    /// Finds the row and column of the first shown frame from its 1-based number (frameEnd when
    /// reversed). With 4 columns, frame 6 gives row ceil(6 / 4) - 1 = 1 and column 6 - 1 - 4 = 1.
    /// </summary>
    void SetStartCellData()
    {
        // This local hides the startIndex field and is 1-based.
        int startIndex = frameStart;

        if (reverse)
        {
            startIndex = frameEnd;
        }

        rowNumber = (int)Mathf.Ceil((float)startIndex / (float)spriteColumns) - 1;
        columnNumber = spriteColumns - ((rowNumber + 1) * spriteColumns) + startIndex - 1;
    }

    void SetCellSize()
    {
        float offsetX = 1f / (float)spriteColumns;
        float offsetY = 1f / (float)spriteRows;

        size.x = offsetX;
        size.y = offsetY;

        uvRect.width = size.x;
        uvRect.height = size.y;
    }

    /// <summary>
    /// Advances one cell per change in clock step. With frameStart 3 and frameEnd 6, indices 2 to 5
    /// are shown and index 6 triggers the wrap; reversed with frameStart 6 and frameEnd 3, indices
    /// 5 down to 2 are shown and index 1 wraps because 1 + 1 &lt; 3.
    /// </summary>
    void RenderAnimation()
    {
        if (currentStep != GetFrameStep())
        {
            if (!singleFrame)
            {
                currentStep = GetFrameStep();
                if ((!reverse && currentIndex >= frameEnd) || (reverse && currentIndex + 1 < frameEnd))
                {
                    // Without loop the last shown cell stays and singleFrame blocks further
                    // updates.
                    if (!loop)
                    {
                        singleFrame = true;
                        return;
                    }
                    currentIndex = startIndex;
                }

                CalculateUVOffsets();
                SetUvRect();

                if (reverse)
                {
                    currentIndex--;
                }
                else
                {
                    currentIndex++;
                }
            }
        }
    }

    /// <summary>
    /// Same position as CalculateUVOffsets: (rows - 1 - row) * height equals 1 - (row + 1) *
    /// height.
    /// </summary>
    void RenderSingleFrame()
    {
        if (singleFrame)
        {
            offset.x = columnNumber * size.x;
            offset.y = (spriteRows - 1 - rowNumber) * size.y;

            SetUvRect();
        }
    }

    /// <summary>
    /// Converts game time into a frame count modulo the number of frames, e.g. 2.3 s at 10 fps over
    /// 4 frames gives 23 % 4 = 3. Objects tagged PartyMember read TimeManager with the group flag
    /// set.
    /// </summary>
    int GetFrameStep()
    {
        bool groupTimerFlag = false;
        if (this.CompareTag("PartyMember"))
        {
            groupTimerFlag = true;
        }

        int diff = (int)(TimeManager.Instance.GetTime(groupTimerFlag) * fps);
        if (reverse)
        {
            return diff % ((frameStart - frameEnd) + 1);
        }
        else
        {
            return diff % ((frameEnd - frameStart) + 1);
        }
    }

    void SetUvRect()
    {
        uvRect.x = offset.x;
        uvRect.y = offset.y;
        uiTextureComponent.uvRect = uvRect;
    }

    /// <summary>
    /// Gives "Left" or "Right" for where the target lies relative to the current diagonal facing,
    /// and null when the facing is none of the four names or no case matches, such as equal x while
    /// facing RightUp.
    /// </summary>
    public string GetDiagonalDirectionByTargetCoordinate(Vector2 targetCoordinate)
    {
        string direction = null;
        Vector2 coordinate = GetComponent<PositionScript>().GetMapCoordinate();

        if ((targetCoordinate.x < coordinate.x && GetCurrentDirecrtionName() == Config.Animation.directions.RightUp.ToString())
             || (targetCoordinate.x > coordinate.x && GetCurrentDirecrtionName() == Config.Animation.directions.LeftBottom.ToString())
             || (targetCoordinate.y < coordinate.y && GetCurrentDirecrtionName() == Config.Animation.directions.LeftUp.ToString())
             || (targetCoordinate.y > coordinate.y && GetCurrentDirecrtionName() == Config.Animation.directions.RightBottom.ToString()))
        {
            direction = "Left";
        }

        if ((targetCoordinate.x > coordinate.x && GetCurrentDirecrtionName() == Config.Animation.directions.RightUp.ToString())
            || (targetCoordinate.x < coordinate.x && GetCurrentDirecrtionName() == Config.Animation.directions.LeftBottom.ToString())
            || (targetCoordinate.y > coordinate.y && GetCurrentDirecrtionName() == Config.Animation.directions.LeftUp.ToString())
            || (targetCoordinate.y < coordinate.y && GetCurrentDirecrtionName() == Config.Animation.directions.RightBottom.ToString()))
        {
            direction = "Right";
        }

        return direction;
    }

    /// <summary>
    /// Only targets on the same row or column get a value: same x and larger y gives 250, smaller y
    /// 70; same y and larger x gives 160, smaller x 340; any other target gives 0, which
    /// SetAnimation treats as keeping the current direction.
    /// </summary>
    public float GiveViewDirection(Vector2 targetCoordinate, bool checkForSameDirection = false)
    {
        Vector2 coordinate = GetComponent<PositionScript>().GetMapCoordinate();
        float direction = 0;

        if (targetCoordinate.x == coordinate.x && targetCoordinate.y > coordinate.y)
        {
            direction = 250f;
        }
        else if (targetCoordinate.x == coordinate.x && targetCoordinate.y < coordinate.y)
        {
            direction = 70f;
        }
        else if (targetCoordinate.y == coordinate.y && targetCoordinate.x > coordinate.x)
        {
            direction = 160f;
        }
        else if (targetCoordinate.y == coordinate.y && targetCoordinate.x < coordinate.x)
        {
            direction = 340f;
        }


        // With the check on, 0 means already facing that way; a non-zero new value is stored as
        // the current direction without changing the animation.
        if (checkForSameDirection)
        {
            if (currentDirectionValue == direction)
            {
                return 0;
            }
            else if (direction != 0)
            {
                currentDirectionValue = direction;
            }
        }

        return direction;
    }
}
