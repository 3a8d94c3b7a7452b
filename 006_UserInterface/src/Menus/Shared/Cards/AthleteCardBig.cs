/*
 * A larger athlete card that adds nothing to AthleteCardBase except its own IFastAccess
 * re-implementation and private static map, so interface calls on it reach this class's
 * SetFastValue.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Ixtarex.Aspects;
using Jeeves.ClientLib;

namespace UserInterface.Menus.Shared.Cards
{
	public class AthleteCardBig : AthleteCardBase, IFastAccess
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public AthleteCardBig()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		void IFastAccess.SetFastValue(int token, int level, object value)
		{
		}

		private static Dictionary<FastTokenKey, int> __FastAccessMap;
	}
}
