/*
 * HearingDevice constants: a 25 chance, a 165 hearing enlargement, a 20 duration and a 3 warning.
 */
namespace Config.TeacherSkill {

	public class HearingDevice {

		public readonly static bool startUse = false;
		public const float triggerChance = 25f;
		public const float hearRadiusEnlargement = 165f;
		public const float duration = 20f;
		public const float warningTime = 3f;
	}
}
