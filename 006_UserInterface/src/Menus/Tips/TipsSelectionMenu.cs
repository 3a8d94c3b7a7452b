namespace UserInterface.Menus.Tips
{
	using Game;
	using Ixtarex.Aspects;
	using Ixtarex.Engine;
	using Ixtarex.Engine.UI.Flash.Display;
	using System;
	using UserInterface.Core.Navigation;
	using UserInterface.Menus.Main;
	using UserInterface.Menus.Options;
	using UserInterface.Menus.Shared;

	/// <summary>
	/// Menu where the player picks a tips topic. It derives from MenuPlus and joins the shared
	/// show, hide and resize cycle through the overrides below.
	/// </summary>
	public class TipsSelectionMenu : MenuPlus, IFastAccess
	{
		public MovieClip topLeftHolder;

		public MovieClip centerTopHolder;

		public MovieClip leftBackgroundHolder;

		public MovieClip backgroundHolder;

		/// <summary>
		/// Readonly fields can only be assigned in the constructor. Replacing one of these widgets
		/// later needs the field made writable first.
		/// </summary>
		private readonly MovieClip _buttonsBackground;

		private readonly BackButton _btnBack;

		private readonly MenuTitle _menuTitle;

		private readonly MenuSubtitle _menuSubtitle;

		private readonly TipsHelp _tipsHelp;

		private readonly MovieClip _background;

		/// <summary>
		/// Not readonly, so the section can change after construction.
		/// </summary>
		private MainMenuSections mainMenuSection;

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public TipsSelectionMenu()
		{

		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void Dispose()
		{
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void SetLanguage()
		{
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected override void Resize(float width, float height, float widthDifference, float heightDifference)
		{
		}

		/// <summary>
		/// previousMenu defaults to null, so callers may show this menu without naming where they
		/// came from. Code here must handle null.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override void Show(Type previousMenu = null)
		{
		}

		/// <summary>
		/// Unlike Show, previousMenu has no default, so callers must always pass it, though null is
		/// still allowed.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected override void ShowComplete(Type previousMenu)
		{
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override void Hide(Type nextMenu = null)
		{
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected override void HideComplete(Type nextMenu)
		{
		}

		/// <summary>
		/// Keep this in step with RemoveListeners. A handler added here and not removed there stays
		/// attached after the menu hides.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected override void AddListeners()
		{
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected override void RemoveListeners()
		{
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected override void SetUpButtonsActions()
		{
		}

		/// <summary>
		/// Both event handlers share one parameter list. Changing it breaks any place they are
		/// passed as callbacks.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void OnSidesChangedEventReceived(GameEvent triggeredEvent, SharedObjectId sender, GameEventArgs args)
		{
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void OnMatchEndedReceived(GameEvent triggeredEvent, SharedObjectId sender, GameEventArgs args)
		{
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void Init(object param)
		{
		}

		/// <summary>
		/// TipPressed, UpPressed and LoadPreviousMenu each take a single object, so they share one
		/// callback shape.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void TipPressed(object obj)
		{
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void UpPressed(object obj)
		{
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void LoadPreviousMenu(object param)
		{
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void MainMenu_TouchTap(object sender, TouchEventArgs touchEvent)
		{
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		void IFastAccess.SetFastValue(int token, int level, object value)
		{
		}
	}
}
