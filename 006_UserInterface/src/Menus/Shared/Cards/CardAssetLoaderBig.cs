/*
 * A loader variant that keeps everything from CardAssetLoaderBase and only re-implements
 * IFastAccess with its own private static map, so interface calls on it reach this class's
 * SetFastValue.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Ixtarex.Aspects;
using Jeeves.ClientLib;

namespace UserInterface.Menus.Shared.Cards
{
	public class CardAssetLoaderBig : CardAssetLoaderBase, IFastAccess
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public CardAssetLoaderBig()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		void IFastAccess.SetFastValue(int token, int level, object value)
		{
		}

		private static Dictionary<FastTokenKey, int> __FastAccessMap;
	}
}
