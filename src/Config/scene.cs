/*
 * Lists scene identifiers and gives each one a lowercase static field alias.
 */
namespace Config {
	public class Scene {

		public enum uuids {
			CheatersClub,
			Classroom,
			HighschoolMap,
			Bootstrap,
			ComicCutscenes,
			IngameCutscenes,
			MapEditor
		}

		/// <summary>
		/// These fields are not readonly, so assigning one changes the value for every reader.
		/// </summary>
		public static uuids cheatersClub = uuids.CheatersClub;
		public static uuids classroom = uuids.Classroom;
		public static uuids highschoolMap = uuids.HighschoolMap;
		public static uuids bootstrap = uuids.Bootstrap;
		public static uuids comicCutscenes = uuids.ComicCutscenes;
		public static uuids ingameCutscenes = uuids.IngameCutscenes;
		public static uuids mapEditor = uuids.MapEditor;
		
	}

}
