/*
 * Constants for Converter, plus the name, tag, type and view settings for the teacher's pet it
 * uses.
 */
using System;
using System.Collections.Generic;

namespace Config.TeacherSkill {

	public class Converter {

		public readonly static bool startUse = false;
		public const int fieldRange = 1;
		public const float duration = 14f;
		public const float convertDuration = 5f;
		public const float effectDuration = 1.5f;

		public const string teacherPetTag = "TeachersPet";
		public const string teacherPetName = "TeachersPetByWatchdog";
		/// <summary>
		/// Computed once, from the enum member's name, when the class is first used.
		/// </summary>
		public readonly static string teacherPetType = MapEditor.teacherPetTypes.TeacherPet1.ToString();
		/// <summary>
		/// From/To pairs bound ranges: view direction spans 205 to 250, and equal pairs such as 5
		/// and 5 give a single value.
		/// </summary>
		public static Dictionary<string, int> teacherPetViewData = new Dictionary<string, int> {
			{ "viewDirectionFrom", 205 },
			{ "viewDirectionTo", 250 },
			{ "viewDirectionFocus", 250 },
			{ "timeBetweenActionFrom", 5 },
			{ "timeBetweenActionTo", 5 },
			{ "timeBeforeActionFrom", 999 },
			{ "timeBeforeActionTo", 999 },
			{ "actionDurationFrom", 10 },
			{ "actionDurationTo", 10 },
			{ "viewSpeed", 15 }
		};
	}
}
