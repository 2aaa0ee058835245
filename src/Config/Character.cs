using System.Collections.Generic;

namespace Config
{
	/*--------------------------------------------------------------------
		Character config.
---------------------------------------------------------------------*/

	public class Character
	{
		/// <summary>
		/// The names are prefab names, PlayerPrefs keys (Character_<uuid>_...) and language keys.
		/// None is the unset value.
		/// </summary>
		public enum uuids
		{
			None,
			Janitor,
			Nerd,
			Cheerleader,
			Jock,
			Lovebottom
		}

		/// <summary>
		/// Skill each character owns from the start at level 1. The order is the browsing order of
		/// the skill set popup.
		/// </summary>
		public static readonly Dictionary<uuids, Skills.uuids> startSkill = new Dictionary<uuids, Skills.uuids>()
		{
			{ uuids.Nerd, Skills.uuids.Copy },
			{ uuids.Cheerleader, Skills.uuids.Charm },
			{ uuids.Jock, Skills.uuids.Blowtube },
			{ uuids.Janitor, Skills.uuids.FireAlarm }
		};

		/// <summary>
		/// Cheaters the research laboratory shows, in navigation order.
		/// </summary>
		public static readonly List<uuids> partyMember = new List<uuids>()
		{
			uuids.Nerd,
			uuids.Cheerleader,
			uuids.Jock
		};

		/// <summary>
		/// Experience needed for each level. The first entry is 0, so every character starts at
		/// level 1; the entry count is the max level.
		/// </summary>
		public static readonly Dictionary<uuids, List<int>> experienceLevelTable = new Dictionary<uuids, List<int>>()
		{
			{ uuids.Janitor, new List<int>() { 0, 4000, 15000, 45000, 100000 } },
			{ uuids.Nerd, new List<int>() { 0, 4000, 15000, 45000, 100000 } },
			{ uuids.Cheerleader, new List<int>() { 0, 4000, 15000, 45000, 100000 } },
			{ uuids.Jock, new List<int>() { 0, 4000, 15000, 45000, 100000 } }
		};

		/// <summary>
		/// Skill points granted when the experience reaches the key. Each cheater gets 15, one for
		/// every skill level beyond the start skill (4 skills with 4 levels, costs of 1). The
		/// janitor's skills come with his level instead.
		/// </summary>
		public static readonly Dictionary<uuids, Dictionary<int, int>> experienceSkillPointTable = new Dictionary<uuids, Dictionary<int, int>>()
		{
			{ uuids.Janitor, new Dictionary<int, int>() },
			{ uuids.Nerd, new Dictionary<int, int>() { { 4000, 3 }, { 15000, 4 }, { 45000, 4 }, { 100000, 4 } } },
			{ uuids.Cheerleader, new Dictionary<int, int>() { { 4000, 3 }, { 15000, 4 }, { 45000, 4 }, { 100000, 4 } } },
			{ uuids.Jock, new Dictionary<int, int>() { { 4000, 3 }, { 15000, 4 }, { 45000, 4 }, { 100000, 4 } } }
		};

		/// <summary>
		/// Skill the janitor unlocks on reaching each level; his level 1 skill is his start skill.
		/// </summary>
		public static readonly Dictionary<int, Skills.uuids> janitorSkills = new Dictionary<int, Skills.uuids>()
		{
			{ 2, Skills.uuids.TimeBandit },
			{ 3, Skills.uuids.Discovery },
			{ 4, Skills.uuids.Pathfinder },
			{ 5, Skills.uuids.Bees }
		};

		/// <summary>
		/// Walk speed of each cheater in the classroom, as fast as a teacher lured by a signal.
		/// </summary>
		public static readonly Dictionary<uuids, float> moveSpeed = new Dictionary<uuids, float>()
		{
			{ uuids.Nerd, 0.3f },
			{ uuids.Cheerleader, 0.3f },
			{ uuids.Jock, 0.3f }
		};
	}
}
