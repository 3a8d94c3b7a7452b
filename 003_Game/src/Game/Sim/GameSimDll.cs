/*
 * A class whose only member is a public parameterless constructor.
 */
using System.Runtime.CompilerServices;

namespace Game.Sim
{
	public class GameSimDll
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public GameSimDll()
		{
		}
	}
}
