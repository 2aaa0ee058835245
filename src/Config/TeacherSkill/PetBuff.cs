/*
 * PetBuff constants: range 1, a 128 view enlargement, a 10 duration and a 5 buffing time.
 */
namespace Config.TeacherSkill {

	public class PetBuff {

		public readonly static bool startUse = false;
		public const int fieldRange = 1;
		public const float viewConeEnlargement = 128f;
		public const float duration = 10f;
		public const float buffingDuration = 5f;
	}
}
