/*
 * Immunity constants: a 25 trigger chance, a 15 duration and 3 of charging.
 */
namespace Config.TeacherSkill {

	public class Immunity {

		public readonly static bool startUse = false;
		public const float triggerChance = 25f;
		public const float duration = 15f;
		public const float chargingDuration = 3f;
	}
}
