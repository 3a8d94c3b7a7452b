/*
 * The tips screen as a MenuPlus. It owns a background, back button, title, subtitle, TipsContainer
 * and button background, plus four public holder clips used for placement. Show and Hide each pair
 * with a completion callback that gets the previous or next menu type. Resize, SetLanguage and
 * Dispose are overridden too. Listener setup and teardown, button actions and private handlers for
 * touch taps, game events and menu loading complete the class.
 */
using System;
using System.Runtime.CompilerServices;
using Game;
using Ixtarex.Aspects;
using Ixtarex.Aspects.Injection;
using Ixtarex.Engine.UI.Flash.Display;

namespace UserInterface.Menus.Tips
{
	using UserInterface.Core.Navigation;
	using UserInterface.Menus.Shared;
	using DB;
	using Ixtarex.Engine.UI.Flash.Events;

	public class TipsMenu : MenuPlus, IFastAccess
	{
		/// <summary>
		/// Readonly, so these parts can only be assigned during construction and the menu keeps the
		/// same instances for its whole life.
		/// </summary>
		private readonly MovieClip _background;
		private readonly BackButton _btnBack;
		private readonly MenuTitle _menuTitle;
		private readonly MenuSubtitle _menuSubtitle;
		private readonly TipsContainer _tipsContainer;
		private readonly MovieClip _buttonsBackground;

		public MovieClip topLeftHolder;
		public MovieClip centerTopHolder;
		public MovieClip leftBackgroundHolder;
		public MovieClip backgroundHolder;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public TipsMenu() { }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void Dispose() { }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void SetLanguage() { }

		/// <summary>
		/// Receives the new width and height together with how much each dimension changed.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void Resize(float width, float height, float widthDifference, float heightDifference) { }

		/// <summary>
		/// previousMenu defaults to null, so a caller may show the menu without naming the menu it
		/// came from.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void Show(Type previousMenu = null) { }

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void ShowComplete(Type previousMenu) { }

		/// <summary>
		/// nextMenu defaults to null, the same way previousMenu does in Show.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void Hide(Type nextMenu = null) { }

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void HideComplete(Type nextMenu) { }

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void AddListeners() { }

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void RemoveListeners() { }

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void SetUpButtonsActions() { }

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ChangeSpecificButton(object obj) { }

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void LoadPreviousMenu(object param) { }

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void Init(object param) { }

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void MainMenu_TouchTap(object sender, Ixtarex.Engine.UI.Flash.Display.TouchEventArgs touchEvent) { }

		/// <summary>
		/// Both game-event handlers use the same parameters: the triggered GameEvent, the sender's
		/// SharedObjectId and the GameEventArgs.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnSidesChangedEventReceived(GameEvent triggeredEvent, SharedObjectId sender, GameEventArgs args) { }

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnMatchEndedReceived(GameEvent triggeredEvent, SharedObjectId sender, GameEventArgs args) { }

		[MethodImpl(MethodImplOptions.NoInlining)]
		void IFastAccess.SetFastValue(int token, int level, object value) { }
	}
}
