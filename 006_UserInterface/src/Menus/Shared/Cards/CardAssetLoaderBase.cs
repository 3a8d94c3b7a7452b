/*
 * A MovieClip that takes an asset path through SetData and gives subclasses a protected
 * RemoveChildren helper and a protected virtual PostProcessBitmap hook. CardAssetResizableLoader
 * overrides that hook, while the Big and Small loaders only re-implement IFastAccess.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Ixtarex.Aspects;
using Ixtarex.Engine.UI.Flash.Display;
using Jeeves.ClientLib;

namespace UserInterface.Menus.Shared.Cards
{
	public class CardAssetLoaderBase : MovieClip, IFastAccess
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetData(string path)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected void RemoveChildren()
		{
		}

		/// <summary>
		/// Virtual, so a call made through a base reference dispatches to the subclass override.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void PostProcessBitmap(Bitmap bitmap)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public CardAssetLoaderBase()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		void IFastAccess.SetFastValue(int token, int level, object value)
		{
		}

		private static Dictionary<FastTokenKey, int> __FastAccessMap;
	}
}
