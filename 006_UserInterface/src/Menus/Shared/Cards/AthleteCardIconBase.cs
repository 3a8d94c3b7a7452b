/*
 * A MovieClip icon set up through SetData with an AthleteCardIconType. AthleteCardBase holds one
 * in its cardIcon field and keeps a static map keyed by the same enum, and AthleteCardIconSmall
 * extends this class.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Ixtarex.Aspects;
using Ixtarex.Engine.UI.Flash.Display;
using Jeeves.ClientLib;

namespace UserInterface.Menus.Shared.Cards
{
	public class AthleteCardIconBase : MovieClip, IFastAccess
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public AthleteCardIconBase()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetData(AthleteCardIconType iconType)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		void IFastAccess.SetFastValue(int token, int level, object value)
		{
		}

		private static Dictionary<FastTokenKey, int> __FastAccessMap;
	}
}
