/*
 * The base-running step after batting: it reports RunBases and always moves on to RoundEnd. It
 * overrides OnEnter, OnExit and Update, and the first-time flow subclasses it inside ActionSim.
 */
using System.Runtime.CompilerServices;
using DB;
using Game;

namespace Game
{
	public class SimStateRunBases : SimStateBase
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public SimStateRunBases(ActionSim sim, params SimActionHandler[] actionHandlers)
			: base(sim, actionHandlers)
		{
		}

		public override GameStateType StateType
		{
			get { return GameStateType.RunBases; }
		}

		public override GameStateType GetNextState()
		{
			return GameStateType.RoundEnd;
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
	}
}
