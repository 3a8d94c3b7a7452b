/*
 * Sets up an inning: it reports InningSetup and always moves on to RoundSetup. SetupInning is
 * virtual, so variants such as SnapshotsSimStateInningSetup replace the setup step without
 * touching the state's type or successor.
 */
using System.Runtime.CompilerServices;
using Game;

namespace Game
{
	public class SimStateInningSetup : SimStateBase
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public SimStateInningSetup(ActionSim sim, params SimActionHandler[] actionHandlers)
			: base(sim, actionHandlers)
		{
		}

		public override GameStateType StateType
		{
			get { return GameStateType.InningSetup; }
		}

		public override GameStateType GetNextState()
		{
			return GameStateType.RoundSetup;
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
		protected virtual void SetupInning()
		{
		}
	}
}
