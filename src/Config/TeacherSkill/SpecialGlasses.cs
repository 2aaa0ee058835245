/*
 * SpecialGlasses constants: a 130 view cone enlargement, a 12 chance, a 15 duration, a 3 warning
 * and a 30 view speed.
 */
namespace Config.TeacherSkill {

	public class SpecialGlasses {

		public readonly static bool startUse = false;
		public const float viewConeEnlargement = 130f;
		public const float triggerChance = 12f;
		public const float duration = 15f;
		public const float warningTime = 3f;
		public const float viewSpeed = 30f;
	}
}
