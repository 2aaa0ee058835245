namespace Config
{
	/*--------------------------------------------------------------------
		Cutscene config.
---------------------------------------------------------------------*/

	public class Cutscenes
	{
		/// <summary>
		/// Comic cutscenes; None is the unset value.
		/// </summary>
		public enum comicCutscenesUuid
		{
			None,
			ComicCutscene01,
			ComicCutscene02,
			ComicCutscene03,
			ComicCutscene04,
			ComicCutscene05,
			ComicCutscene06,
			ComicCutscene07
		}

		/// <summary>
		/// Ingame cutscenes; the names are Maps/ file names. None must stay 0, callers compare
		/// with 0.
		/// </summary>
		public enum ingameCutscenesUuid
		{
			None = 0,
			IngameCutscene01,
			IngameCutscene02,
			IngameCutscene03,
			IngameCutscene04,
			IngameCutscene05,
			IngameCutscene06,
			IngameCutscene07,
			IngameCutscene08,
			CheatersClubCutscene01,
			CheatersClubCutscene02,
			CheatersClubCutscene03,
			CheatersClubCutscene04,
			CheatersClubCutscene05
		}

		/// <summary>
		/// Action names of the level XML's ingameCutsceneActions.
		/// </summary>
		public enum ingameCutsceneActions
		{
			walk,
			talk
		}

		/// <summary>
		/// How a comic panel enters.
		/// </summary>
		public enum panelAction
		{
			FadeIn,
			MovingTopToBottom,
			MovingBottomToTop,
			MovingLeftToRight,
			MovingRightToLeft,
			Pop
		}

		/// <summary>
		/// Alpha added per frame while fading in.
		/// </summary>
		public const float fadInAlphaSteps = 0.05f;

		/// <summary>
		/// World units per second of a moving panel.
		/// </summary>
		public const float panelMoveSpeed = 2f;
	}
}
