/*
 * Names the rooms as enum identifiers; nothing else is stored.
 */
namespace Config {
	public class Room {
		public enum uuids {
			BiologyRoom,
			CheatersClub,
			HistoryRoom,
			MathsRoom,
			MusicRoom,
			PhysicsRoom,
			ResourceRoom
		}
	}

}
