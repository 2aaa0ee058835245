/*
 * Lullaby starts in use and carries one skill influence.
 */
namespace Config.TeacherSkill {

	public class Lullaby {

		public readonly static bool startUse = true;
		/// <summary>
		/// Adds 2 to the Interval attribute of the Copy skill.
		/// </summary>
		public readonly static SkillInfluences skillInfluences = new SkillInfluences()
			.AddInfluence(
				Skills.uuids.Copy,
				Skills.attributes.Interval,
				General.influenceOperator.Addition,
				2f
			)
		;
	}
}
