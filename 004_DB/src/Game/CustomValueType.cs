/*
 * Generic base that wraps a single TValue; the constructor stores it once, and subclasses can read
 * it.
 */
using System.Runtime.CompilerServices;

namespace Game
{
	public class CustomValueType<TCustom, TValue>
	{
		protected readonly TValue m_value;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public CustomValueType(TValue value)
		{
			m_value = value;
		}
	}
}
