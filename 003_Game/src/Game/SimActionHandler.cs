/*
 * Base for handlers attached to a game state; the protected constructor lets only subclasses be
 * created, and OnEnter, OnExit and Update are non-virtual, so subclasses cannot override them.
 */
using System.Runtime.CompilerServices;

namespace Game
{
	public abstract class SimActionHandler : IGameStateHandler
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void OnEnter(IGameState state)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void OnExit(IGameState state)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Update(IGameState state, float dt)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected SimActionHandler()
		{
		}
	}
}
