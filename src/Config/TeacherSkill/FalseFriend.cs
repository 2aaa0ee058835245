/*
 * FalseFriend constants: 2 test points lost, a 30 charm, a 33 chance, range 1 and duration 5.
 */
namespace Config.TeacherSkill {

	public class FalseFriend {

		public readonly static bool startUse = false;
		public const int testPointLoss = 2;
		public const float charmDuration = 30f;
		public const float triggerChance = 33f;
		public const int fieldRange = 1;
		public const float duration = 5f;
	}
}
