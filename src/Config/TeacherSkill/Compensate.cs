/*
 * Compensate constants: a 75 trigger chance, a 120 view cone enlargement, a 30 duration and a 0.3
 * move speed.
 */
namespace Config.TeacherSkill {

	public class Compensate {

		public readonly static bool startUse = false;
		public const float triggerChance = 75f;
		public const float viewConeEnlargement = 120f;
		public const float duration = 30f;
		public const float moveSpeed = 0.3f;
	}
}
