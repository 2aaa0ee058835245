namespace Config
{
	/*--------------------------------------------------------------------
		General Config.
---------------------------------------------------------------------*/

	public class General
	{
		/// <summary>
		/// Below this distance a drag is not triggered.
		/// </summary>
		public const float draggingDistanceTrigger = 1f; 	// how many units must the player travel to trigger dragging spots?
		public const float colliderSizeSmall = 900.0f;
		public const float colliderSizeBig = 2000.0f;
		/// <summary>
		/// This character splits a key such as magnet:description into the parts before and after
		/// the colon, so it should not appear inside a single key part.
		/// </summary>
		public const char seperatorLanguageKey = ':';		// used to seperate language keys, i.e. magnet:description
		/// <summary>
		/// It has the same value as seperatorLanguageKey, so neither can change without checking
		/// the other.
		/// </summary>
		public const char timerMinuteSplit = ':';
		/// <summary>
		/// A multi-character split token keeps stored values that hold single characters like '|'
		/// from breaking apart.
		/// </summary>
		public const string serializeSplit = "_#_";
		public const string serializeDictionaryKeySeperator = "|";
		public const string storagePropertyPrefix = "store_";
		/// <summary>
		/// The number 60 is in seconds, so the alarm window is one minute.
		/// </summary>
		public const int timerAlarmSeconds = 60;
		public const float labelDuration = 4f;

		public enum environments
		{
			Production,
			Development
		}

		public enum releaseActions
		{
			AppReset
		}

		/// <summary>
		/// Each operator combines A with an influence B as shown; with Division, B must not be
		/// zero.
		/// </summary>
		public enum influenceOperator
		{
			Addition, 				// A + B
			Substraction, 			// A - B
			Multiplication, 		// A * B
			Division, 				// A / B
		}
	}
}
