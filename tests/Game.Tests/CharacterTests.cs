/*
 * Both facts read the live storages after a fresh boot, so the thresholds checked are the game's
 * own.
 */
using Xunit;

// The level and skill point tables of Config.Character, through CharacterStorage's level-up.
public class CharacterTests
{
	[Fact]
	public void ExperienceCrossesLevelsAndGrantsTheirSkillPointsAndTheJanitorsSkill() {
		TestGame.Fresh();
		TestGame.Boot();
		CharacterStorage nerd = StorageManager.Instance.GetCharacterStorage(Config.Character.uuids.Nerd);
		Assert.Equal(1, nerd.GetLevel());
		// 4000 is level 2's threshold: 3999 stays at level 1, returns false and grants nothing;
		// one more returns true and grants 3 skill points.
		Assert.False(nerd.AddExperience(3999));
		Assert.Equal(0, nerd.GetSkillPoints());
		Assert.True(nerd.AddExperience(1));
		Assert.Equal(2, nerd.GetLevel());
		Assert.Equal(3, nerd.GetSkillPoints());
		Assert.Equal(15000, nerd.GetExperienceNextLevel());

		// 15000 lifts the Janitor to level 3 with no skill points; instead Discovery reaches level
		// 1 and the club is highlighted.
		CharacterStorage janitor = StorageManager.Instance.GetCharacterStorage(Config.Character.uuids.Janitor);
		Assert.True(janitor.AddExperience(15000));
		Assert.Equal(3, janitor.GetLevel());
		Assert.Equal(0, janitor.GetSkillPoints());
		Assert.Equal(1, StorageManager.Instance.GetSkillStorage(Config.Skills.uuids.Discovery).GetLevel());
		Assert.Equal(0, StorageManager.Instance.GetSkillStorage(Config.Skills.uuids.TimeBandit).GetLevel());
		Assert.True(StorageManager.Instance.GetRoomStorage(Config.Room.uuids.CheatersClub).IsHighlighted());
		TestGame.AssertNoErrors();
	}
}
