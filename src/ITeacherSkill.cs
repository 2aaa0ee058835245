/// <summary>
/// A teacher's skill script ("TeacherSkill" + uuid + "Script"), as TeacherScript, WaypointScript,
/// ViewScript, InfluenceManager and the detection and distraction scripts ask it.
/// </summary>
public interface ITeacherSkill {
	SkillInfluences GetSkillInfluences();
	void WaypointReached();
	void CaughtCheater(CharacterMainController cheater);
	bool HasMoveSpeedInfluence();
	bool HasViewSpeedInfluence();
	bool IsUnDistractable();
	void Execute();
	float GetMoveSpeed();
	float GetViewSpeed();
	void Abort();
	bool IsStartUse();
	bool IsPunishingPupil();
}
