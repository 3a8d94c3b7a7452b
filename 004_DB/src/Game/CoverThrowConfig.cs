/*
 * A plain class, not a component, that carries only a public name field.
 */
using System.Runtime.CompilerServices;

namespace Game
{
	public class CoverThrowConfig
	{
		public string name;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public CoverThrowConfig()
		{
		}
	}
}
