/*
 * The round step between setup and pitching: it reports Round and always moves on to Pitching.
 * MoveInactiveAthletesOffField is virtual, and the home run derby round state overrides it.
 */
using System.Runtime.CompilerServices;
using Game;

namespace Game
{
	public class SimStateRound : SimStateBase
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public SimStateRound(ActionSim sim, params SimActionHandler[] actionHandlers)
			: base(sim, actionHandlers)
		{
		}

		public override GameStateType StateType
		{
			get { return GameStateType.Round; }
		}

		public override GameStateType GetNextState()
		{
			return GameStateType.Pitching;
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
		protected virtual void MoveInactiveAthletesOffField()
		{
		}
	}
}
