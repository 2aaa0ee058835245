/*
 * DemotivationalSpeech constants: a 33 trigger chance, a 5 warning and a field range of 1.
 */
namespace Config.TeacherSkill {

	public class DemotivationalSpeech {

		public readonly static bool startUse = false;
		public const float triggerChance = 33f;
		public const float warningTime = 5f;
		public const int fieldRange = 1;
	}
}
