/*
 * Shared animation constants: two side names, animation prefixes, four diagonal directions, and
 * two tables that convert a direction to its angle in degrees and back.
 */
using System.Collections.Generic;

namespace Config
{
    public class Animation {

		public const string diagonalViewdirectionLeft = "Left";
		public const string diagonalViewdirectionRight = "Right";

		public enum prefix {
			walk, stand, sit, copy, charm, threaten, threatenLoop, blowtube, blowtubeLeft, distributionLink, distracted, signal, signalReverse, communicator, communicatorReverse, talk,
			idle, levelUp, sneezeBuildUp, sneeze, hearingDevice, hearingDeviceLoop, lullaby, lullabyLoop, groupCharm, bribing, groupCharmLoop, groupCharmEnd, compensate,
			fireCracker, drones, flyFlap, falseFriend, restricted, restrictedLoop, immunity, immunityLoop, angerManagement, angerManagementLoop, punisher, punisherLoop,
			demotivationalSpeech, intimidator, intimidatorLoop, petBuff, petBuffLoop, converter, converterLoop, lovely, inThought, specialGlasses, specialGlassesLoop,
			levelUpWithoutLoop, punisherFull, compensateLoop
		}

		public enum directions {LeftBottom, LeftUp, RightBottom, RightUp}

		/// <summary>
		/// Lookup needs an exact float key, so only 70, 160, 250 or 340 match; an angle such as 71
		/// is not rounded, and the indexer throws KeyNotFoundException.
		/// </summary>
		public static Dictionary<float, directions> directionName = new Dictionary<float, directions>() {
			{ 70f, directions.LeftBottom },
			{ 340f, directions.LeftUp },
			{ 160f, directions.RightBottom },
			{ 250f, directions.RightUp }
		};

		/// <summary>
		/// This is the inverse of directionName, so an angle changed in one table must be changed
		/// in both to keep round trips, e.g. LeftUp to 340 and back to LeftUp.
		/// </summary>
		public static Dictionary<directions, float> directionDegree = new Dictionary<directions, float>() {
			{ directions.LeftBottom, 70f },
			{ directions.LeftUp, 340f },
			{ directions.RightBottom, 160f },
			{ directions.RightUp, 250f }
		};

        public Animation()  {
            
        }
    }
}
