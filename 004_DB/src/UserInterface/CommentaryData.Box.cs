using UserInterface.HUD.Commentaries;

namespace UserInterface
{
	/// <summary>
	/// What the commentary box reads of a line: its category, its commentator, its text and text key (the
	/// line's locId) and how long it shows (displayTime, in ms, as seconds).
	/// </summary>
	public partial struct CommentaryData
	{
		public Commentary.Categories category;
		public Commentary.Commentators commentator;

		public string text
		{
			get { return locId?.GetLocalizedString().Text; }
		}

		public string textId
		{
			get { return locId?.Key; }
		}

		public float duration
		{
			get { return displayTime / 1000f; }
		}
	}
}
