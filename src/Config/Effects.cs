namespace Config
{
	/*--------------------------------------------------------------------
		Effect config.
---------------------------------------------------------------------*/

	public class Effects
	{
		/// <summary>
		/// Blinking tints, see Effect.Blinking.color.
		/// </summary>
		public enum color
		{
			Red,
			Green,
			Blue
		}

		/// <summary>
		/// Effect sprites named by skill configs.
		/// </summary>
		public enum textures
		{
			BigWaves,
			PackageIcon
		}

		/// <summary>
		/// Effect prefabs under Prefabs/Effects/.
		/// </summary>
		public enum uuids
		{
			FlyingTexture,
			DistributionLinkPackage
		}
	}
}
