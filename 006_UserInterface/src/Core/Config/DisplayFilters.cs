/*
 * Groups shared Filter arrays under static members. The outline arrays are get-only properties,
 * while None is a plain static field.
 */
using System.Runtime.CompilerServices;
using Ixtarex.Engine.UI.Flash;
using Ixtarex.Engine.UI.Flash.Filters;

namespace UserInterface.Core.Config {
	public class DisplayFilters {
		public static Filter[] LightBlackOutline            {
			[MethodImpl(MethodImplOptions.NoInlining)] 
			get;
		}

		public static Filter[] LightWhiteOutline            {
			[MethodImpl(MethodImplOptions.NoInlining)] 
			get;
		}

		public static Filter[] StrongWhiteOutline           {
			[MethodImpl(MethodImplOptions.NoInlining)] 
			get;
		}

		public static Filter[] StrongBlackOutline           {
			[MethodImpl(MethodImplOptions.NoInlining)] 
			get;
		}

		public static Filter[] None;

		[MethodImpl(MethodImplOptions.NoInlining)] 
		static DisplayFilters() 
		{
			// None is a zero-length array rather than null, so code that iterates it simply finds
			// no filters.
			None = new Filter[0];
		}

		[MethodImpl(MethodImplOptions.NoInlining)] 
		public DisplayFilters() {}
	}
}
