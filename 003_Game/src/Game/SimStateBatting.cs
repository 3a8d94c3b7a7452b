/*
 * The batting step of a round: its state type is Batting and GetNextState always returns RunBases.
 * Subclasses hook in by overriding TrackPitcherFailure, TrackBatterFailure and RunStealAI, while
 * StopFailsafeTimer is non-virtual and shared as is.
 */
using System.Runtime.CompilerServices;
using DB;
using Game;

namespace Game
{
	public class SimStateBatting : SimStateBase
	{
		public bool WasBatSwung
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { }
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public SimStateBatting(ActionSim sim, params SimActionHandler[] actionHandlers)
			: base(sim, actionHandlers)
		{
		}

		public override GameStateType StateType
		{
			get { return GameStateType.Batting; }
		}

		/// <summary>
		/// The successor is fixed and takes no input: a Pitching state moves to Batting, and this
		/// state then moves to RunBases whatever happened at the plate.
		/// </summary>
		public override GameStateType GetNextState()
		{
			return GameStateType.RunBases;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void OnEnter(GameStateType previousState)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void OnExit()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void Update(float dt)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void OnSimEventSent(GameEventMessage eventMessage)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void TrackPitcherFailure()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void TrackBatterFailure(Strike type)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected void StopFailsafeTimer()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void RunStealAI(BaseballEventArgs.BatSwingArgs swingArgs)
		{
		}
	}
}
