/*
 * Shows an unlocked item as a MovieClip list cell with a virtual SetData(object) that subclasses
 * can override. Its loader field is typed as CardAssetLoaderBase, so the base, Big, Small or
 * resizable loader can be placed there.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Ixtarex.Aspects;
using Ixtarex.Engine.UI.Controls.List;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Events;
using SharedComponents.UserInterface.Control;
using UserInterface.Menus.Shared.Goals;
using Jeeves.ClientLib;

namespace UserInterface.Menus.Shared.Cards
{
	public class UnlockedCardBase : MovieClip, IListDataHandler, IFastAccess
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void SetData(object data)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public UnlockedCardBase()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		void IFastAccess.SetFastValue(int token, int level, object value)
		{
		}

		public CardAssetLoaderBase loader;

		private static Dictionary<FastTokenKey, int> __FastAccessMap;
	}
}
