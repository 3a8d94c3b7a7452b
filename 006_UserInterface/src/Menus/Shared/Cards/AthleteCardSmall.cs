/*
 * An athlete card that also serves as an interactive control: it inherits every field and setter
 * of AthleteCardBase and adds directional, back and confirm entry points plus focus and hover
 * methods. Each direction has a public Action<object> field for other code to assign, with
 * moveData held alongside as an object. The Perform methods are virtual, so subclasses can replace
 * any of them.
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
	public class AthleteCardSmall : AthleteCardBase, IInteractiveControl, IFastAccess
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
		/// playSound defaults to true, and C# compiles that default into each call site, so callers
		/// that omit it pass true even if the default written here later changes.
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
		public AthleteCardSmall()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		void IFastAccess.SetFastValue(int token, int level, object value)
		{
		}

		public MovieClip newMark;

		public object moveData;

		/// <summary>
		/// Public delegate fields are null until assigned, and += can attach several handlers to
		/// the same one.
		/// </summary>
		public Action<object> leftAction;

		public Action<object> rightAction;

		public Action<object> upaction;

		public Action<object> downAction;

		public Action<object> backAction;

		public Action<object> action;

		public bool Interactability;

		private static Dictionary<FastTokenKey, int> __FastAccessMap;
	}
}
