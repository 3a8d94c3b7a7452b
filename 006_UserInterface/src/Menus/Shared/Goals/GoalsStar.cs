/*
 * A star clip whose point value is set through the write-only starPoint property, which is backed
 * by the private _starPoint field. With no getter, other code cannot read the value back, and a
 * new star holds 0.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Ixtarex.Aspects;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Events;
using Ixtarex.Engine.UI.Flash.Utils;
using Jeeves.ClientLib;

namespace UserInterface.Menus.Shared.Goals
{
	public partial class GoalsStar : MovieClip, IFastAccess
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public GoalsStar()
		{
		}

		public int starPoint
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		void IFastAccess.SetFastValue(int token, int level, object value)
		{
		}

		private int _starPoint;

		private static Dictionary<FastTokenKey, int> __FastAccessMap;
	}
}
