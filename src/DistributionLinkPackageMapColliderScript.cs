/*
 * When the package collider enters a map tile, moves the distribution package to that tile's
 * z-index plus 22.
 */
using UnityEngine;

public class DistributionLinkPackageMapColliderScript : CCMonoBehaviour
{
	private void OnTriggerEnter(Collider collider)
	{
		if (collider.tag == "MapTile")
		{
			int offsetToLayerCharacter = 22;
			Map map = Singleton<ClassroomRendererManager>.Instance.GetMap("Map");
			int tileZIndex = map.GetTileZIndex(collider.GetComponent<MapTileScript>().GetCoordinate());
			SkillDistributionLinkController.Instance.SetPackageZIndex(tileZIndex + offsetToLayerCharacter);
		}
	}
}
