/*
 * Editor-only tag component derived from TagStaticBatchingComponent, so checks for the base type
 * also match it. It adds no state, and its own fast-access setter, which ignores every token,
 * replaces the base implementation for calls made through IFastAccess.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;

using Ixtarex.Aspects;

namespace Ixtarex.Engine
{
	[KeepInHeadlessMode(false)]
	[Component("Graphics/Batching/Tag Static Batching Ignore", false)]
	[EditorOnly]
	public class TagStaticBatchingIgnoreComponent : TagStaticBatchingComponent, IFastAccess
	{
		//BEGIN: Fast Access
		[MethodImpl(MethodImplOptions.NoInlining)]
		void IFastAccess.SetFastValue(int token, int level, object value)
		{}
		private static Dictionary<FastTokenKey, int> __FastAccessMap = new Dictionary<FastTokenKey, int>();
		//END: Fast Access

		[MethodImpl(MethodImplOptions.NoInlining)]
		public TagStaticBatchingIgnoreComponent() : base()
		{
		}
	}
}
