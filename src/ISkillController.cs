/// <summary>
/// A character's skill script ("Skill" + uuid + "Controller"), as the radial menu, the janitor's
/// skill slots and CharacterMainController use it.
/// </summary>
public interface ISkillController {
	void Execute();
	bool IsUsable();
	void Abort();
	void Recalculate();
	float GetCooldownUntil();
	int GetCharge();
	Config.Skills.uuids GetUuid();
}
