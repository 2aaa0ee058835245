/*
 * Moves a tutorial hand along a list of map coordinates. SetWayPointList stores the list, resets
 * the index and converts each coordinate into a stored position using the renderer's "Map". After
 * StartMoving, Update steps toward each waypoint in turn and marks each reached tile as movement
 * path. After the last waypoint it schedules RemoveHand, which resets those tiles, switches off
 * the tutorial animation and destroys the hand.
 */
using UnityEngine;
using System.Collections.Generic;

public class MovingHandScript : CCMonoBehaviour
{
    public List<Vector2> coordinateWaypointList;

    private int currentWaypointIndex;
    private Vector3 targetPositionDelta;
    private Vector2 targetCoordinate;
    private Vector3 targetPosition;
    private Vector3 moveDirection;
    private PositionScript positionScript;
    private bool isMoving;

    public Dictionary<string, Vector3> worldPositionWayPointList = new Dictionary<string, Vector3>();
    public float moveSpeed = 0.1f;

    void Awake()
    {
        positionScript = GetComponent<PositionScript>();
    }

    void Update()
    {
        if (isMoving)
        {
            Moving();
        }
    }

    public void SetWayPointList(List<Vector2> waypointList)
    {
        coordinateWaypointList = waypointList;
        currentWaypointIndex = 0;

        ParseToWorldPositions();
    }

    public void StartMoving()
    {
        isMoving = true;
    }

    void ParseToWorldPositions()
    {
        worldPositionWayPointList.Clear();

        for (int i = 0; i < coordinateWaypointList.Count; i++)
        {
            Vector2 coordinate = coordinateWaypointList[i];
            // Positions are keyed as x_y, for example (3,4) becomes "3_4", so repeated coordinates
            // share one entry. Each tile position is scaled by a fixed factor before it is stored.
            string coordinateId = coordinate.x + "_" + coordinate.y;

            if (!worldPositionWayPointList.ContainsKey(coordinateId))
            {
                worldPositionWayPointList.Add(coordinateId, Singleton<ClassroomRendererManager>.Instance.GetMap("Map").GetTilePosition(coordinate) / 0.002777778f);
            }
        }
    }

    public void Moving()
    {
        targetCoordinate = coordinateWaypointList[currentWaypointIndex];
        targetPosition = worldPositionWayPointList[targetCoordinate.x + "_" + targetCoordinate.y];
        targetPositionDelta = positionScript.CalculateOffset(targetPosition) - transform.localPosition;

        // A squared distance under 10, about 3.16 units, counts as arrival; the hand is not
        // snapped onto the target.
        if (targetPositionDelta.sqrMagnitude < 10f)
        {
            // At the last waypoint the hand stops, the index returns to 0, the tile is marked, and
            // the hand is removed half a second later.
            if (currentWaypointIndex >= (coordinateWaypointList.Count - 1))
            {
                isMoving = false;
                currentWaypointIndex = 0;

                MapTileScript targetMapTileScript = Singleton<ClassroomRendererManager>.Instance.GetMap("Map").GetTileScript(targetCoordinate);
                targetMapTileScript.SetStatus(MapTileScript.status.MovementPath);
                SafeInvoke("RemoveHand", 0.5f);
            }
            else
            {
                MapTileScript mapTileScript = Singleton<ClassroomRendererManager>.Instance.GetMap("Map").GetTileScript(targetCoordinate);
                mapTileScript.SetStatus(MapTileScript.status.MovementPath);

                currentWaypointIndex++;
            }
        }
        else
        {
            float cachedMoveSpeed = moveSpeed;
            // Each frame the hand moves toward the target at moveSpeed scaled by TimeManager's
            // delta time.
            moveDirection = targetPositionDelta.normalized * cachedMoveSpeed;
            cachedTransform.Translate(moveDirection * Singleton<TimeManager>.Instance.GetDeltaTime(false), Space.World);
        }
    }

    void RemoveHand()
    {
        for (int i = 0; i < coordinateWaypointList.Count; i++)
        {
            // Every tile on the path goes back to status None, which restores each tile's
            // defaultColor.
            MapTileScript mapTileScript = Singleton<ClassroomRendererManager>.Instance.GetMap("Map").GetTileScript(coordinateWaypointList[i]);
            mapTileScript.SetStatus(MapTileScript.status.None);
        }

        Singleton<TutorialManager>.Instance.SetTutorialAnimationActiveState(false);

        Destroy(cachedGameObject);
    }
}
