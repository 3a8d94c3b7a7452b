/*
 * Pitcher variant of the stats card; its icon-position override only defers to the base.
 */
using DB;
using Ixtarex.Engine;
using Ixtarex.Engine.UI.Flash.Display;

namespace UserInterface.HUD.Batting
{
	public class BattingPitcherStats : BattingAthleteStats
	{
		protected override void SetIconPositions()
		{
			base.SetIconPositions();
		}
	}
}
