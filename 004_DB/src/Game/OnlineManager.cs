/*
 * Small shared types for online play: a static slot for a connection-manager factory, a
 * serializable leaderboard result and a serializable pair of focus and minimized flags.
 */
using System;
using System.Runtime.CompilerServices;

namespace Game
{
	public static class OnlineConnectionManagerExtensions
	{
		private static OnlineConnectionManagerFactory s_factory;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void RegisterOnlineConnectionManagerFactory(OnlineConnectionManagerFactory factory)
		{
		}
	}
}

namespace Game
{
	[Serializable]
	public struct LeaderboardResultsData
	{
		public string identifier;

		public string title;

		public LeaderBoardEntry playerScore;

		public LeaderBoardEntry[] scores;
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public LeaderboardResultsData(string identifier)
			: this()
		{
			this.identifier = identifier;
		}
	}
}

namespace Game
{
	[Serializable]
	public class ClientStatus
	{
		public bool m_hasFocus;

		public bool m_isMinimized;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ClientStatus()
		{
		}
	}
}
