/*
 * Punisher constants: a 33 chance, a 20 duration, a 5 warning and a 30 charm.
 */
namespace Config.TeacherSkill  {

	public class Punisher {

		public readonly static bool startUse = false;
		public const float triggerChance = 33f;
		public const float duration = 20f;
		public const float warningTime = 5f;
		public const float charmDuration = 30f;
	}
}
