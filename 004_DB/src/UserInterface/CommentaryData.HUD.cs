using Ixtarex.Engine;
using UserInterface.HUD.Commentaries;

namespace UserInterface
{
	/// <summary>
	/// The home-run HUD's commentary lines (HUD/HUDHRMenu): a line by its key, who speaks it (one commentator or
	/// both), and the line that follows it, if any.
	/// </summary>
	public partial struct CommentaryData
	{
		public CommentaryNameType nameType;
		public string followUp;

		public CommentaryData(string line, CommentaryNameType nameType, string followUp = null)
		{
			commentatorPoseId = default;
			audioActionLabel = null;
			locId = LocId.FromString(line);
			displayTime = 0;
			this.nameType = nameType;
			this.followUp = followUp;
		}

		/// <summary>
		/// The callers (the HUDs, the commentary box) test a line against null for "no commentary": a line with no
		/// text, no audio and no pose (the default value) stands for it.
		/// </summary>
		public static bool operator ==(CommentaryData data, object other)
		{
			return other == null ? data.IsNone : other is CommentaryData line && data.Equals(line);
		}

		public static bool operator !=(CommentaryData data, object other)
		{
			return !(data == other);
		}

		private bool IsNone
		{
			get { return locId == null && audioActionLabel == null && commentatorPoseId == default(DB.CommentatorPosesID) && displayTime == 0; }
		}
	}
}
