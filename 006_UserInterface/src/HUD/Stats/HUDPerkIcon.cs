/*
 * Declares a HUD perk icon and the description panel it refers to. HUDPerkIcon is a GenericButton
 * with read-only icon, active and blocked clips, a perkIconContainer and a public
 * HUDPerkDescription reference. Its members show a description on a chosen side, show a timed one,
 * or hide it. HUDPerkDescription has a left and a right container. Its constructor hides both and
 * makes each hide itself again when it raises hide_end.
 */
namespace UserInterface.HUD.Stats
{
	using global::System;
	using Ixtarex.Aspects;
	using Ixtarex.Engine.UI.Flash.Display;
	using Ixtarex.Engine.UI.Flash.Events;
	using Timer = Ixtarex.Engine.UI.Flash.Display.Timer;
	using UserInterface.Menus.Shared;
	using UserInterface.Menus.Shared.Interactive;
	using UserInterface.Menus.Shared.Rooms;
	using GoTo = global::Ixtarex.Aspects.GoToAttribute;
	using System.Runtime.CompilerServices;

	public class HUDPerkIcon : GenericButton, IFastAccess 
	{
		/// <summary>
		/// Read-only, so these child clips can be set only during construction.
		/// </summary>
		readonly MovieClip _icon;

		readonly MovieClip _active;

		readonly MovieClip _blocked;

		public MovieClip perkIconContainer;

		public HUDPerkDescription description;

		string _iconFrame;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public HUDPerkIcon()
		{
		}

		/// <summary>
		/// The bool picks a side; HUDPerkDescription keeps separate left and right containers and
		/// text fields to match.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ShowDescription(string descript, bool isLeft)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ShowTimedDescription(string descript, bool isLeft)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void HideDescription()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetState(string _state)
		{
		}

		public string iconFrame
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { }
		}
	}
}

namespace UserInterface.HUD.Stats
{
	using System;
	using Ixtarex.Aspects;
	using Ixtarex.Engine.UI.Flash.Display;
	using Ixtarex.Engine.UI.Flash.Events;
	using Ixtarex.Engine.UI.Flash.Text;
	using Ixtarex.Engine.UI.Flash.Utils;
	using UserInterface.HUD;
	using UserInterface.Shared;
	using UserInterface.Menus.Shared.HUD;
	using GoTo = global::Ixtarex.Aspects.GoToAttribute;
	using System.Runtime.CompilerServices;

	/// <summary>
	/// A panel with left and right containers and show and hide label names kept as constants; it
	/// also implements IDisposable, so owners can release it through Dispose.
	/// </summary>
	public class HUDPerkDescription : MovieClipPanel, IDisposable, IFastAccess
	{
		public MovieClip container_l;

		public MovieClip container_r;

		/// <summary>
		/// The constructor's handlers pass "hide_end" as a literal string rather than LabelHideEnd,
		/// so editing this constant does not change which event they listen for.
		/// </summary>
		private const string LabelShowStart = "show_start";

		private const string LabelHideStart = "hide_start";

		private const string LabelHideEnd = "hide_end";

		Textfield _textDescriptionL;

		Textfield _textDescriptionR;

		int m_initialFontSize;

		bool _wasSetUp;

		string _messageText;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public HUDPerkDescription()
		{


			// Both containers start invisible, so neither side appears when the panel is first
			// created.
			container_l.SetVisible(false);
			// Each container hides itself when it raises hide_end, so the hidden state at the end
			// of a hide sequence comes from the event rather than from the caller.
			container_l.AddEventHandler("hide_end", "hide_end", (EventHandler)delegate
			{
				container_l.SetVisible(false);
			});
			// The right container gets the same start state and hide_end handler as the left.
			container_r.SetVisible(false);
			container_r.AddEventHandler("hide_end", "hide_end", (EventHandler)delegate
			{
				container_r.SetVisible(false);
			});
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void HideInitially()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ShowAndHide()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void DisableTouch()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void EnableTooltip()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Align(bool isExpandingLeft)
		{
		}

		public string Message
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Show()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Hide()
		{
		}
	}
}
