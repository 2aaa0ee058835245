namespace Config
{
	/*--------------------------------------------------------------------
		Classroom config.
---------------------------------------------------------------------*/

	public class Classroom
	{
		/// <summary>
		/// Answer (test point) categories.
		/// </summary>
		public enum testPointCategories
		{
			A,
			B,
			C
		}

		/// <summary>
		/// Charming points a pupil needs to be charmed; the charm skills add 1 to 4 per tick.
		/// </summary>
		public const int maxCharmPoints = 10;

		/// <summary>
		/// Distance a progress bar marker travels from its start to the end of the bar.
		/// </summary>
		public const float progressBarLength = 200f;
	}
}
