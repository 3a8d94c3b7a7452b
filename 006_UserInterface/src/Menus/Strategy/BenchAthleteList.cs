/*
 * A bench list of athletes built on AthleteListBig. It holds fixed layout numbers for placing and
 * scrolling its elements and a flag for a pitcher variant. It offers calls to select, reset and
 * update athlete positions, plus an explicit IFastAccess setter.
 */
using System.Runtime.CompilerServices;
using Ixtarex.Engine.Fonts;
using Ixtarex.Aspects;
using UserInterface.Core.Animation;
using UserInterface.Menus.Shared.Rooms;
using Ixtarex.Util.Time;

namespace UserInterface.Menus.Strategy
{
	public class BenchAthleteList : AthleteListBig, IFastAccess
	{
		private const int ScrollContentHeightOffset = 40;
		private const float InitialElementX = -4.5f;
		private const float InitialElementY = 20.0f;
		/// <summary>
		/// Unlike the other spacings this one is static readonly rather than const, so it can only
		/// be assigned in a field initializer or in the static constructor below.
		/// </summary>
		private static readonly float ElementDistanceX;
		private const float ElementDistanceY = 63f;
		/// <summary>
		/// Starts false; the explicit initializer matches the default value for bool.
		/// </summary>
		private bool _forPitchers = false;

		/// <summary>
		/// Only the setter is overridden, so reading Height still goes through the inherited
		/// getter.
		/// </summary>
		public override float Height { [MethodImpl(MethodImplOptions.NoInlining)]
		set { } }

		/// <summary>
		/// NoInlining makes each member marked with it a real call that the JIT will not inline
		/// into its callers.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public BenchAthleteList() { }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetForPitchers() { }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void SelectElement(int index) { }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ResetSelections() { }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void updateAthletePositionInList() { }

		[MethodImpl(MethodImplOptions.NoInlining)]
		static BenchAthleteList() { }

		/// <summary>
		/// Explicit interface implementation, so it can be reached only through an IFastAccess
		/// reference, not through a BenchAthleteList-typed variable.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		void IFastAccess.SetFastValue(int token, int level, object value) { }
	}
}
