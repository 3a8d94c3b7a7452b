/*
 * A runners-control state that reports RunnersControl and, like RunBases, always moves on to
 * RoundEnd. It overrides OnEnter, OnExit and Update and adds a protected OnActionPhaseNotChanged
 * step.
 */
using System.Runtime.CompilerServices;
using DB;
using Game;

namespace Game
{
	public class SimStateRunnersControl : SimStateBase
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public SimStateRunnersControl(ActionSim sim, params SimActionHandler[] actionHandlers)
			: base(sim, actionHandlers)
		{
		}

		public override GameStateType StateType
		{
			get { return GameStateType.RunnersControl; }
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

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected void OnActionPhaseNotChanged()
		{
		}
	}
}
