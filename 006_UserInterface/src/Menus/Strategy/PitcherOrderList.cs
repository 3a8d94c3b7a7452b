/*
 * A pitcher ordering list on AthleteListBase that overrides element selection, adds a
 * position-update call and implements IFastAccess explicitly; it declares no fields of its own.
 */
using System.Runtime.CompilerServices;
using Ixtarex.Aspects;
using UserInterface.Core;
using UserInterface.Core.Animation;
using UserInterface.Menus.Shared.Rooms;
using Ixtarex.Util.Time;

namespace UserInterface.Menus.Strategy
{
	public class PitcherOrderList : AthleteListBase, IFastAccess
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public PitcherOrderList() { }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void SelectElement(int index) { }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void updateAthletePositionInList() { }

		/// <summary>
		/// Explicit interface member, callable only through an IFastAccess reference.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		void IFastAccess.SetFastValue(int token, int level, object value) { }
	}
}
