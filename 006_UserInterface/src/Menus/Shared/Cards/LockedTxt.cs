/*
 * A MovieClip that wraps one Textfield and receives its string through setText.
 * CustomizationCardBase uses two of these, for its lockedTxt and leagueName fields, and its
 * setLockedText method also takes a plain string.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Ixtarex.Aspects;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Text;
using Jeeves.ClientLib;

namespace UserInterface.Menus.Shared.Cards
{
	public class LockedTxt : MovieClip, IFastAccess
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void setText(string str)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public LockedTxt()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		void IFastAccess.SetFastValue(int token, int level, object value)
		{
		}

		public Textfield tf;

		private static Dictionary<FastTokenKey, int> __FastAccessMap;
	}
}
