/*
 * Abstract root of the simulation's game states, built on GameStateBase. Each state is constructed
 * with the ActionSim and any number of action handlers; params lets callers pass none, which
 * yields an empty array. Subclasses override OnEnter, OnExit, Update, OnSimEventSent and EndState.
 */
using System.Runtime.CompilerServices;
using Game;

namespace Game
{
	public abstract class SimStateBase : GameStateBase
	{
		public ActionSim Sim
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { }
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public SimStateBase(ActionSim sim, params SimActionHandler[] actionHandlers)
		{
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
		public void ClearAIBehaviour()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void Update(float dt)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void OnSimEventSent(GameEventMessage eventMessage)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void EndState()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected void SendDeniedSubstitution(HomeOrAway initiatingSide)
		{
		}
	}
}
