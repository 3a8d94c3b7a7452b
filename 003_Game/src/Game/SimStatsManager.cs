/*
 * Keeps per-match and lifetime player stats for the home and away teams, built with the ActionSim
 * and both teams' lifetime stats. ListenToGameEvents and StopListeningToGameEvents form an on and
 * off pair. The two private handlers share the game-event callback shape of event, sender and
 * args.
 */
using System.Collections.Generic;
using Game;
using System.Runtime.CompilerServices;
using DB;

namespace Game
{
	public class SimStatsManager
	{
		private PlayerStats m_homeTeamLifetimeStats;
		private PlayerStats m_awayTeamLifetimeStats;
		private ActionSim m_sim;

		/// <summary>
		/// Keyed by athlete ID, so each athlete has at most one StatsData entry per team.
		/// </summary>
		public Dictionary<DB.Athlete.ID, StatsData> HomeTeamMatchStats
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { }
		}

		public Dictionary<DB.Athlete.ID, StatsData> AwayTeamMatchStats
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { }
		}

		public PlayerStats HomeTeamLifetimeStats
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { m_homeTeamLifetimeStats = value; }
		}

		public PlayerStats AwayTeamLifetimeStats
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { m_awayTeamLifetimeStats = value; }
		}

		/// <summary>
		/// Get-only auto properties have their own backing fields and can be set only in the
		/// constructor, so setting HomeTeamLifetimeStats or AwayTeamLifetimeStats later does not
		/// change what these two return.
		/// </summary>
		public PlayerStats OffensiveTeamLifetimeStats
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public PlayerStats DefensiveTeamLifetimeStats
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		protected ActionSim Sim
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { m_sim = value; }
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public SimStatsManager(ActionSim sim, PlayerStats homeTeamLifetimeStats, PlayerStats awayTeamLifetimeStats)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ClearStats()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ListenToGameEvents()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void StopListeningToGameEvents()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnIncrementBallHitStat(GameEvent gameEvent, SharedObjectId sender, GameEventArgs args)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnIncrementErrorStat(GameEvent gameEvent, SharedObjectId sender, GameEventArgs args)
		{
		}
	}
}
