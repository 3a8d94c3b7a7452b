namespace UserInterface
{
	/// <summary>The bases HUD's runner lookup on the baseball bridge.</summary>
	public partial class GameBridgeComponent
	{
		/// <summary>A runner as the bases HUD reads it: its athlete's id, -1 for none.</summary>
		public class RunnerInfo
		{
			public int PlayerID = -1;
		}

		/// <summary>The runner on base index (0 home to 3 third), asked of the game as the field's runners
		/// (HUD_UpdateFieldRunners with the index); no runner while the game gives none.</summary>
		public RunnerInfo GetThisRunner(int index)
		{
			RunnerInfo runner = new RunnerInfo();
			RequestDataAction(HUDRequestDataType.HUD_UpdateFieldRunners, answer => { if (answer is int id) runner.PlayerID = id; }, index);
			return runner;
		}
	}
}
