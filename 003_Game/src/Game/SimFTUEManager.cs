/*
 * Holds the fixed setup values for the first-time match, exposed read-only: ball and athlete
 * motion points, hit type, bat section, AI pitch type and delay, and the round outcome. It is
 * built from an ActionSim and an FTUEConfig. The Initialise methods prepare the match data and
 * each of the two phases.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Game;

namespace Game
{
	public class SimFTUEManager
	{
		/// <summary>
		/// Phase1 is the zero value, so m_currentPhase reads Phase1 until something assigns it.
		/// </summary>
		protected enum Phase
		{
			Phase1,
			Phase2
		}

		private ActionSim m_sim;
		private FTUEConfig m_ftueConfig;
		protected Phase m_currentPhase;

		/// <summary>
		/// Get-only auto properties can be assigned only in the constructor, so these values stay
		/// fixed for the manager's lifetime.
		/// </summary>
		public FTUEConfig.BallMotionPointsData BallMotionPoints
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public List<FTUEConfig.AthleteMotionPointsData> AthleteMotionPoints
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public BallHitType BallHitType
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public DB.BatHitSections BatHitSection
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public DB.PitchTypes AIPitcherPitchType
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public float AIPitchDelayTime
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public RoundOutcome RoundOutcome
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
		}

		public ActionSim Sim
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { m_sim = value; }
		}

		/// <summary>
		/// Only stores the new config in m_ftueConfig; the get-only values above keep whatever they
		/// held before.
		/// </summary>
		public FTUEConfig FTUEConfig
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { m_ftueConfig = value; }
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public SimFTUEManager(ActionSim sim, FTUEConfig dataState)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void InitialiseMatchDataState()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void InitialisePhase1()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void InitialisePhase2()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected void SetTeamStartPitcher(int newAthleteId, SimTeam team)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected void SetTeamStartBatter(int newAthleteId, SimTeam team)
		{
		}

		/// <summary>
		/// Both handlers use the game-event callback shape of event, sender and args.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected void OnBallFumbleChanceRequested(GameEvent gameEvent, SharedObjectId sender, GameEventArgs args)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected void OnMatchFinishedArgsOverrideRequested(GameEvent gameEvent, SharedObjectId sender,
			GameEventArgs args)
		{
		}
	}
}
