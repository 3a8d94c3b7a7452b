/*
 * Shows one customization item as a MovieClip list cell whose SetData takes an untyped object and
 * is virtual, so subclasses can override it. setLocked and setLockedText set the lock state, and
 * setNotification sets the notification marker. Public fields expose the state clips, two
 * LockedTxt children, a resizable loader and an audio id.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Ixtarex.Aspects;
using Ixtarex.Engine.UI.Controls.List;
using Ixtarex.Engine.UI.Flash.Display;
using Jeeves.ClientLib;

namespace UserInterface.Menus.Shared.Cards
{
	public class CustomizationCardBase : MovieClip, IListDataHandler, IFastAccess
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public CustomizationCardBase()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void SetData(object data)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void setLocked(bool val)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void setLockedText(string str)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void setNotification(bool isVisible)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		void IFastAccess.SetFastValue(int token, int level, object value)
		{
		}

		public bool isActive;

		public bool isUnlocked;

		public MovieClip selected;

		public MovieClip focused;

		public MovieClip hover;

		public MovieClip newMarker;

		public LockedTxt lockedTxt;

		public LockedTxt leagueName;

		public CardAssetResizableLoader loader;

		public DB.AudioID audioId;

		/// <summary>
		/// These three strings are protected constants, so CustomizationCardBig and
		/// CustomizationCardSmall use the same values. Being consts, their values are copied into
		/// each place that uses them at compile time.
		/// </summary>
		protected const string OWNED_FRAME = "owned";

		protected const string EQUIPPED_FRAME = "equipped";

		protected const string LOCKED_FRAME = "locked";

		private static Dictionary<FastTokenKey, int> __FastAccessMap;
	}
}
