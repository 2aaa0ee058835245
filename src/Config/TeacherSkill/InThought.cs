/*
 * InThought constants: a 12 trigger chance and a 15 duration.
 */
namespace Config.TeacherSkill {

	public class InThought {

		public readonly static bool startUse = false;
		public const float triggerChance = 12f;
		public const float duration = 15f;
	}
}
