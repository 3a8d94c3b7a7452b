/*
 * A MenuPlus menu with IFastAccess support, built around a left and a right HandTouchPanel. Each
 * side has its own loader clip and SelectAnimation, and the menu also holds a TickAnimation, a
 * MenuSubtitle, title text, a back button and a customize ConfirmButton. Besides the MenuPlus
 * lifecycle overrides, it has private handlers to choose the left or right batter, select a hand,
 * position the selection, create models, react to customization taps and navigate forward or back.
 * currentState and titleWidth are the instance state these members share.
 */
namespace UserInterface.Menus.HomeRun
{
	using DB;
	using Ixtarex.Aspects;
	using Ixtarex.Engine.UI.Flash;
	using Ixtarex.Engine.UI.Flash.Display;
	using Ixtarex.Engine.UI.Flash.Events;
	using Ixtarex.Engine.UI.Flash.Text;
	using Ixtarex.Engine.UI.Flash.Util;
	using SharedComponents.UserInterface.Control;
	using System;
	using UserInterface;
	using UserInterface.Core.Navigation;
	using UserInterface.Menus.Shared;
	using UserInterface.Menus.Shared.Cards;
	using UserInterface.Menus.Shared.Interactive;
	using System.Collections.Generic;

    public class HRHandSelectMenu : MenuPlus, IFastAccess
    {
        public BackButton btnBack;
        public Textfield title;
        public MenuSubtitle menuSubtitle;
        /// <summary>
        /// Both panels are HandTouchPanel, the SimpleButton subclass declared in this namespace.
        /// </summary>
        public HandTouchPanel leftTouchPanel;
        public HandTouchPanel rightTouchPanel;
        /// <summary>
        /// Public loader clips, one per side, null until assigned.
        /// </summary>
        public MovieClip leftLoader;
        public MovieClip rightLoader;

        /// <summary>
        /// TickAnimation's SetSelected takes no argument, unlike the per-side SelectAnimation
        /// fields whose SetSelected takes a bool.
        /// </summary>
        public TickAnimation tick;
		public ConfirmButton btnCustomize;
        /// <summary>
        /// One SelectAnimation per side; each exposes SetSelected(bool) and holds its own label and
        /// selected clips.
        /// </summary>
        public SelectAnimation leftSelected;
        public SelectAnimation rightSelected;

		/// <summary>
		/// Private constants with the same values as in HRAthleteSelectMenu but declared
		/// separately, so a change here does not carry over to that class.
		/// </summary>
		const int ATHLETES_LIST_X_POSITION = 514;
		const int UNIFORM_LIST_X_POSITION = 726;
    
		private MenuSection currentState;
		/// <summary>
		/// A float field that reads 0 until assigned.
		/// </summary>
		private float titleWidth;

        #region fastaccess

        /// <summary>
        /// Static: one map shared by all HRHandSelectMenu instances.
        /// </summary>
        private static Dictionary<FastTokenKey, int> __FastAccessMap;

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public HRHandSelectMenu() {}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void Dispose() {}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void SetLanguage() {}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected override void OnAddedToStage(object sender, EventArgs e) {}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected override void Resize(float width, float height, float widthDifference, float heightDifference) {}

		/// <summary>
		/// previousMenu is optional and defaults to null; it names a menu Type, not an instance.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override void Show(Type previousMenu = null) {}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected override void ShowComplete(Type previousMenu) {}

		/// <summary>
		/// nextMenu is optional, defaulting to null.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override void Hide(Type nextMenu = null) {}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected override void AddListeners() {}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected override void RemoveListeners() {}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected override void SetUpButtonsActions() {}

		/// <summary>
		/// Both batter handlers take an untyped object argument, so the parameter type does not
		/// constrain what a caller passes.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void ChooseRightBatter(object obj) {}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void ChooseLeftBatter(object obj) {}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void ShowState(bool forceAnimation) {}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void SetSelectionPosition() {}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void CreateModels() {}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void CustomizationMenu_TouchTap(object sender, TouchEventArgs touchEvent) {}

		/// <summary>
		/// hand is typed object, so any value can be passed and nothing about its type is checked
		/// at compile time.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void SelectPlayerHand(object hand) {}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void LoadNextMenu(object param) {}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void MoveToBack(object obj) {}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void GoBack(object obj) {}

		/// <summary>
		/// Explicit interface implementation, callable only through IFastAccess.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		void IFastAccess.SetFastValue(int token, int level, object value) {}
        #endregion
    }
}
