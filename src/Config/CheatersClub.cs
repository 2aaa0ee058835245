using UnityEngine;

namespace Config
{
	/*--------------------------------------------------------------------
		Cheaters club config.
---------------------------------------------------------------------*/

	public class CheatersClub
	{
		/// <summary>
		/// Map position of the top floor relative to the ground floor, in UI pixels (the map
		/// divides it by 360). It is the map editor's offset between cheatersClubMapTopFloorPosition
		/// and cheatersClubMapPosition, doubled because the editor draws both floors at half scale.
		/// </summary>
		public static Vector3 topFloorPosition = new Vector3(573.4f, 623.2f, 0f);
	}
}
