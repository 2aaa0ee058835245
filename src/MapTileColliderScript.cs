/*
 * Passes each trigger contact with a MapTile-tagged collider to the waypoint script, along with
 * that tile's MapTileScript.
 */
using UnityEngine;

public class MapTileColliderScript : CCMonoBehaviour
{
    public WaypointScript waypointScript;

    void OnTriggerEnter(Collider collider)
    {
        if (collider.tag == "MapTile")
        {
            waypointScript.NewMapTileReached(collider.GetComponent<MapTileScript>());
        }
    }
}
