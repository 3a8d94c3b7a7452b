/*
 * An action handler built around one ActionSim passed in at construction.
 */
using System.Runtime.CompilerServices;

namespace Game
{
	public class BaseStealActionHandler : SimActionHandler
	{
		private ActionSim m_sim;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public BaseStealActionHandler(ActionSim sim)
		{
		}
	}
}
