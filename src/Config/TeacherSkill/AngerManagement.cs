/*
 * Constants for AngerManagement: view and hearing enlargements, a 10 duration with a 3 warning,
 * and speeds.
 */
namespace Config.TeacherSkill {

	public class AngerManagement {

		public readonly static bool startUse = false;
		public const float viewConeEnlargement = 130f;
		public const float hearRadiusEnlargement = 165f;
		public const float duration = 10f;
		public const float warningTime = 3f;
		public const float moveSpeed = 0.3f;
		public const float viewSpeed = 35f;
	}
}
