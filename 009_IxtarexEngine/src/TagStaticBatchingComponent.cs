/*
 * Editor-only tag component that holds no state of its own: it adds no fields or properties beyond
 * TagComponent, and its fast-access setter ignores every token, so its only effect is being
 * present on an object.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;

using Ixtarex.Aspects;

namespace Ixtarex.Engine
{
	[KeepInHeadlessMode(false)]
	[EditorOnly]
	[Component("Graphics/Batching/Tag Static Batching", false)] //TagStaticBatching
	public class TagStaticBatchingComponent : TagComponent, IFastAccess
	{
		//BEGIN: Fast Access
		[MethodImpl(MethodImplOptions.NoInlining)]
		void IFastAccess.SetFastValue(int token, int level, object value)
		{}
		private static Dictionary<FastTokenKey, int> __FastAccessMap = new Dictionary<FastTokenKey, int>();
		//END: Fast Access

		[MethodImpl(MethodImplOptions.NoInlining)]
		public TagStaticBatchingComponent()
		{
		}
	}
}
