/*
 * One commentary entry: the commentator pose, an audio action label, the localized line and its
 * display time.
 */
using Ixtarex.Engine;
using Ixtarex.Engine.UI.Flash.Display;
using DB;
using Game;

namespace UserInterface
{
	public partial struct CommentaryData
	{
		public CommentatorPosesID commentatorPoseId;
		public string			audioActionLabel;
		public LocId			locId;
		public int              displayTime;
	}
}
