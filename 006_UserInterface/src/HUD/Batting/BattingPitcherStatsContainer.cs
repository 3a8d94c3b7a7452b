using DB;
#if MODULE_ENGINE_PRESENT
using Ixtarex.Engine.UI.Flash;
using Ixtarex.Engine.UI.Flash.Display;
#endif

namespace UserInterface.HUD.Batting
{
	public class BattingPitcherStatsContainer : BattingAthleteStatsContainer
	{
		public override void SetData(AthleteCardDetailsData data, bool isPitcherStats, GameMode gameMode, Club.ID club = Club.ID.None)
		{
			base.SetData(data, isPitcherStats, gameMode, club);
		
		}
	}
} // namespace UserInterface.HUD.Batting
