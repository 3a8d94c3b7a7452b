/*
 * A BaseSection that holds a TipsPane and a Scroller side by side. It has calls to add and remove
 * listeners and one to switch the tip type. Private routines sync the slider from the pane, sync
 * the pane from the scroll bar, and handle scrolling.
 */
using System.Runtime.CompilerServices;
using Game;
using Ixtarex.Casper.Interaction;
using Ixtarex.Aspects;
using Ixtarex.Engine.UI.Flash.Events;
using UserInterface.Menus.Options;
using UserInterface.Core;
using DB;

namespace UserInterface.Menus.Tips
{
	public class TipsContainer : BaseSection, IFastAccess
	{
		public TipsPane tipsPane;
		public Scroller scroller;

		/// <summary>
		/// Only the setter is overridden; reads of Height use the inherited getter.
		/// </summary>
		public override float Height { [MethodImpl(MethodImplOptions.NoInlining)]
		set { } }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public TipsContainer() { }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void AddListeners() { }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void RemoveListeners() { }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetType(DB.Tips tipType) { }

		/// <summary>
		/// The pane argument defaults to null, so this can also be called with no argument;
		/// SyncPane below does the same with its scroll bar.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void SyncSlider(ScrollPane scrollpane = null) { }

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void SyncPane(ScrollBar scrollBar = null) { }

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void Scroll(object obj) { }

		[MethodImpl(MethodImplOptions.NoInlining)]
		void IFastAccess.SetFastValue(int token, int level, object value) { }
	}
}
