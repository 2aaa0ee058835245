using System.Collections.Generic;

namespace Config
{
	/*--------------------------------------------------------------------
		App config.
---------------------------------------------------------------------*/

	public class App
	{
		/// <summary>
		/// Ad placements; the names are the placement names given to AATKit.
		/// </summary>
		public enum AATKitPlacement
		{
			HighschoolMap,
			MissionDebriefing
		}

		/// <summary>
		/// Texture sets; the names are folder names and suffixes of atlases and textures.
		/// </summary>
		public enum resolution
		{
			HD,
			SD
		}

		/// <summary>
		/// Size of each placement: the map shows a banner, the debriefing an interstitial.
		/// </summary>
		public static readonly Dictionary<AATKitPlacement, AATKitBinding.PlacementSize> aatkitPlacements = new Dictionary<AATKitPlacement, AATKitBinding.PlacementSize>()
		{
			{ AATKitPlacement.HighschoolMap, AATKitBinding.PlacementSize.Banner },
			{ AATKitPlacement.MissionDebriefing, AATKitBinding.PlacementSize.Fullscreen }
		};

		/// <summary>
		/// Kontagent API key per environment.
		/// </summary>
		public static readonly Dictionary<General.environments, string> androidKontagentApiKey = new Dictionary<General.environments, string>()
		{
			{ General.environments.Production, "YOUR_KONTAGENT_API_KEY" },
			{ General.environments.Development, "YOUR_KONTAGENT_TEST_API_KEY" }
		};

		/// <summary>
		/// Factor from atlas sprite size to widget size. SD atlases are half the size of the HD
		/// ones (HD needs 4096 pixel textures), so their sprites are drawn twice as large.
		/// </summary>
		public static readonly Dictionary<resolution, float> resolutionScale = new Dictionary<resolution, float>()
		{
			{ resolution.HD, 1f },
			{ resolution.SD, 2f }
		};
	}
}
