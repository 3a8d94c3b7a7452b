/*
 * A small unlocked card with directional, back and confirm entry points, each a virtual Perform
 * method paired with a public Action<object> field, plus Activate and Return. Neither this class
 * nor UnlockedCardBase lists IInteractiveControl, so callers reach these members through an
 * UnlockedCardSmall reference and not through that interface. It has no Select, Deselect, Hover or
 * RemoveHover.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Ixtarex.Aspects;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Events;
using Jeeves.ClientLib;

namespace UserInterface.Menus.Shared.Cards
{
	public class UnlockedCardSmall : UnlockedCardBase, IFastAccess
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public UnlockedCardSmall()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void PerformLeftAction()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void PerformDownAction()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void PerformRightAction()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void PerformUpAction()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void PerformBackAction()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void PerformAction()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Activate()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Return()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		void IFastAccess.SetFastValue(int token, int level, object value)
		{
		}

		public object moveData;

		/// <summary>
		/// Null until other code assigns it, and += can attach several handlers.
		/// </summary>
		public Action<object> leftAction;

		public Action<object> rightAction;

		public Action<object> upaction;

		public Action<object> downAction;

		public Action<object> backAction;

		public Action<object> action;

		private static Dictionary<FastTokenKey, int> __FastAccessMap;
	}
}
