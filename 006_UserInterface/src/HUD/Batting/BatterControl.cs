/*
 * Exposes the left and right batter arrow clips as public fields.
 */
using Ixtarex.Engine.UI.Flash.Display;

namespace UserInterface.HUD.Batting
{
	public class BatterControl : MovieClip
	{
		#region Parameters
		public MovieClip batterArrowLeft;
		public MovieClip batterArrowRight;
		#endregion
	}
}
