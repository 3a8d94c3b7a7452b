/*
 * Exposes a write-only nullable bool, so implementers can be given null as well as true or false.
 */
using System.Runtime.CompilerServices;

namespace UserInterface.Core.Config
{
	public interface IAnimateElement
	{
		bool? LastEnabledState
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}
	}
};
