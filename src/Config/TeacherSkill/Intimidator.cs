/*
 * Intimidator starts in use and carries a chain of skill influences instead of timing constants.
 */
namespace Config.TeacherSkill {

	public class Intimidator {

		public readonly static bool startUse = true;
		/// <summary>
		/// Three influences, each subtracting 1 from the Amount of Charm, GroupCharm and Bribing in
		/// turn.
		/// </summary>
		public readonly static SkillInfluences skillInfluences = new SkillInfluences()
			.AddInfluence(
				Skills.uuids.Charm,
				Skills.attributes.Amount,
				General.influenceOperator.Substraction,
				1f
			)
			.AddInfluence(
				Skills.uuids.GroupCharm,
				Skills.attributes.Amount,
				General.influenceOperator.Substraction,
				1f
			)
			.AddInfluence(
				Skills.uuids.Bribing,
				Skills.attributes.Amount,
				General.influenceOperator.Substraction,
				1f
			)
		;
	}
}
