/*
 * A customization card that is also an interactive control, matching AthleteCardSmall in shape.
 * Directional, back and confirm entry points are virtual Perform methods, each with a public
 * Action<object> field for other code to assign, and moveData is carried as an object. It also has
 * Activate, Return, Select, Deselect, Hover and RemoveHover, but unlike AthleteCardSmall it has no
 * Interactability field or newMark clip.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Ixtarex.Aspects;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Events;
using SharedComponents.UserInterface.Control;
using Jeeves.ClientLib;

namespace UserInterface.Menus.Shared.Cards
{
	public class CustomizationCardSmall : CustomizationCardBase, IInteractiveControl, IFastAccess
	{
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
		public void Select()
		{
		}

		/// <summary>
		/// Callers that omit playSound pass true, a default compiled into each call site.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Deselect(bool playSound = true)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Hover()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void RemoveHover()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public CustomizationCardSmall()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		void IFastAccess.SetFastValue(int token, int level, object value)
		{
		}

		public object moveData;

		/// <summary>
		/// Null until assigned; += attaches more than one handler.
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
