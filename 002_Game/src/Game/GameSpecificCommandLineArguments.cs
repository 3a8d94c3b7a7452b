namespace Game
{
	public class GameSpecificCommandLineArguments
	{
		/// <summary>
		/// Number of milliseconds to wait before restarting the game at the next BL if a game ended.
		/// Used only when running bots.
		/// </summary>
		public int? RestartBotsOnGameEnd;
		/// <summary>
		/// Number of milliseconds to wait before restarting the game at the next BL if the game crashed.
		/// Used only when running bots.
		/// </summary>
		public int? RestartBotsOnError;
	}
}
