using System.Collections.Generic;


namespace Config
{
	/**
	 * @brief Holds general Mission Information
	 */
	public class Mission
	{
		/// <summary>
		/// This caps how many missions the debriefing offers at once.
		/// </summary>
		public const int maxAvailableMissions = 3;			///< number of available missions in the debriefing

		/// maximum amount of chars viewable in the PostIts
		public const int debriefingMaxPostItText = 	20;
		/// <summary>
		/// This is the upper bound of the difficulty range. It matches the highest key, 5, in
		/// intToDifficulty.
		/// </summary>
		public const int maxDifficulty = 5;					///< maximum difficulty of a mission

		/// defines in modifier for calculating bonus experience.
		public const float bonusExperienceFactor = 0.1f; 

		/// defines in modifier for calculating bonus experience.
		public const float bonusMoneyFactor = 0.1f;

		/// Which percentage of the timer is left, for saying , that the timer caused a rescueMission
		public const float missionTimerRemaningPercentage = 0.6f;

		/// <summary>
		/// Both rewards share the same exponent. A value above 1 grows faster than linearly, for
		/// example 2 to the power 1.2 is about 2.3.
		/// </summary>
		public const float experienceRewardExponent = 1.2f;
		public const float moneyRewardExponent = 1.2f;

		/// holds the grades and their factors.
		public static Dictionary<grades, int> gradeToScoreFactor = new Dictionary<grades, int>()
				{{grades.F,0},
				{grades.C,1},
				{grades.B,2},
				{grades.A,3},
				{grades.APlus,4}};

		/// holds the min limits of the grades
		public static Dictionary<grades, float> gradeToScoreLimit = new Dictionary<grades, float>()
				{{grades.C,0.0f},
				{grades.B,0.375f},
				{grades.A,0.625f},
				{grades.APlus,0.85f}};

		/// <summary>
		/// This gives the numeric value used for grades. It equals gradeToScoreFactor for F to
		/// APlus. It is not the enum ordinal, because None maps to -1 here while its ordinal is 5.
		/// </summary>
		public static Dictionary<grades,int> gradeToInt = new Dictionary<grades,int>()										
		{
			{grades.F, 0},
			{grades.C, 1},
			{grades.B, 2},
			{grades.A, 3},
			{grades.APlus, 4},
			{grades.None, -1}
		};

		/// <summary>
		/// This is the exact inverse of gradeToInt, so both must be edited together to stay
		/// round-trippable.
		/// </summary>
		public static Dictionary<int,grades> intToGrade = new Dictionary<int,grades>()										
		{
			{0, grades.F},
			{1, grades.C},
			{2, grades.B},
			{3, grades.A},
			{4, grades.APlus},
			{-1, grades.None}
		};

		/// grades points. weights the number of points in calculating a score
		public static readonly Dictionary<grades, float> scorePointFactor = new Dictionary<grades, float>()										
		{
			{grades.F, 0.0f},
			{grades.None, 0.0f},
			{grades.C, 1.0f},
			{grades.B, 2.0f},
			{grades.A, 3.0f},
			{grades.APlus, 4.0f},
		};

		/// bonus experience a player gets when he has some grade avaiable in a mission
		public static readonly Dictionary<grades, int> gradeBonusExperience = new Dictionary<grades, int>()
		{
			{grades.F, 0},
			{grades.None, 0},
			{grades.C, 15},
			{grades.B, debriefingMaxPostItText},
			{grades.A, 25},
			{grades.APlus, 40},
		};

		/// bonus money a player gets when he has some grade avaiable in a mission
		public static readonly Dictionary<grades, int> gradeBonusMoney = new Dictionary<grades, int>()										
		{
			{grades.F, 0},
			{grades.None,0},
			{grades.C, 1},
			{grades.B, 2},
			{grades.A, 3},
			{grades.APlus, 4}
		};

		/// the amount of experience  a player gets for the the mission types
		public static Dictionary<types, int> baseExperience = new Dictionary<types, int>()										
			{
			{types.Standard, 50},
			{types.Special, 100},
			{types.Advanced, 75},
			{types.Resource, 25},
			{types.Tutorial, 10}
		};

		/// the money a player gets upon solving the mission types
		public static Dictionary<types, int> baseMoney = new Dictionary<types, int>()										
		{
			{types.Standard, 3},
			{types.Special, 50},
			{types.Advanced, 5},
			{types.Resource, 2},
			{types.Tutorial, 2},
		};

		/// holds the the mission difficulty names and their factors
		public static Dictionary<difficulty, int> difficultyLevel = new Dictionary<difficulty, int>()
		{
			{difficulty.One, 1},
			{difficulty.Two, 2},
			{difficulty.Three, 3},
			{difficulty.Four, 4},
			{difficulty.Five, 5}
		};

		/// categorize an int to the mission difficulty enum
		public static Dictionary<int, difficulty> intToDifficulty = new Dictionary<int, difficulty>()
		{
			{1, difficulty.One},
			{2, difficulty.Two},
			{3, difficulty.Three},
			{4, difficulty.Four},
			{5, difficulty.Five}
		};

		/// <summary>
		/// Practice and IngameCutscene have no entry in baseExperience or baseMoney.
		/// </summary>
		public enum types
		{
			Standard,
			Special,
			Advanced,
			Resource,
			Tutorial,
			Practice,
			IngameCutscene
		};
		
		/// <summary>
		/// The order runs from lowest to highest, with None last as the "no grade" marker. Its
		/// numeric meanings come from the tables, not from the ordinal.
		/// </summary>
		public enum grades
		{
			F,
			C,
			B,
			A,
			APlus,
			None
		};

		/// <summary>
		/// The ordinal is one less than the level, so One has ordinal 0 but maps to 1 in
		/// difficultyLevel and intToDifficulty.
		/// </summary>
		public enum difficulty
		{
			One,
			Two,
			Three,
			Four,
			Five
		};
	}
}
