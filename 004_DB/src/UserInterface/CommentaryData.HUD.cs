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
	}
}
