/*
 * Lovely starts in use and holds a single 1.5 distribution-link delay.
 */
namespace Config.TeacherSkill {

	public class Lovely {

		public readonly static bool startUse = true;
		public readonly static float distributionLinkDelay = 1.5f;
	}
}
