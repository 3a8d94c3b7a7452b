/*
 * A MenuPlus menu with IFastAccess support that shows a ResultsBackground and a CardAnimation,
 * along with title, subtitle, back button and customize ConfirmButton. Besides the MenuPlus
 * lifecycle overrides, it has an Init entry point, show and hide animation completion callbacks,
 * card choice and card setup from an AthleteCardSmall plus AthleteCardBaseData, a customization
 * tap handler, and a pair of members around the royal event status. Instance fields selected,
 * cancel, currentState and the nullable m_mode carry state between these members.
 */
namespace UserInterface.Menus.HomeRun
{
	using DB;
	using Ixtarex.Aspects;
	using Ixtarex.Engine.UI.Flash;
	using Ixtarex.Engine.UI.Flash.Display;
	using Ixtarex.Engine.UI.Flash.Events;
	using Ixtarex.Engine.UI.Flash.Text;
	using SharedComponents.UserInterface.Control;
	using System;
	using System.Collections.Generic;
	using UserInterface;
	using UserInterface.Core.Navigation;
	using UserInterface.Menus.Shared;
	using UserInterface.Menus.Shared.Cards;
	using UserInterface.Menus.Shared.Interactive;
	using UserInterface.Menus.Results;

    public class HRStarSelectMenu : MenuPlus, IFastAccess
    {
        public BackButton btnBack;
        public Textfield title;
        public MenuSubtitle menuSubtitle;
        public ResultsBackground background;
        /// <summary>
        /// Public CardAnimation field, null until assigned from outside or by the class.
        /// </summary>
        public CardAnimation cardAnimation;
        /// <summary>
        /// Public int that reads 0 on a new instance until assigned.
        /// </summary>
        public int selected;

		public ConfirmButton btnCustomize;

		private MenuSection currentState;
		private float titleWidth;
		/// <summary>
		/// Starts false for each new instance.
		/// </summary>
		bool cancel = false;

		/// <summary>
		/// Nullable: HasValue is false until a mode is assigned, so the "no mode chosen" case
		/// differs from every HRStarSelectMode value.
		/// </summary>
		HRStarSelectMode? m_mode = null;
        

        #region fastaccess

        /// <summary>
        /// Static: one map for every HRStarSelectMenu instance.
        /// </summary>
        private static Dictionary<FastTokenKey, int> __FastAccessMap;

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public HRStarSelectMenu() {}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void Dispose() {}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void SetLanguage() {}

		/// <summary>
		/// Takes its input as object, so the parameter type does not check what a caller passes.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void Init(object param) {}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected override void OnAddedToStage(object sender, EventArgs e) {}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected override void Resize(float width, float height, float widthDifference, float heightDifference) {}

		/// <summary>
		/// previousMenu is optional and defaults to null.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override void Show(Type previousMenu = null) {}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected override void ShowComplete(Type previousMenu) {}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override void Hide(Type nextMenu = null) {}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected override void AddListeners() {}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected override void RemoveListeners() {}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected override void SetUpButtonsActions() {}

		/// <summary>
		/// Both completion callbacks take no arguments, so any state they need must come from
		/// fields such as currentState or m_mode.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void ShowAnimationComplete() {}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void HideAnimationComplete() {}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void ShowState(bool forceAnimation) {}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void ChooseCard(object obj) {}

		/// <summary>
		/// Takes both the card view and its AthleteCardBaseData, whereas PreloadAnimation.SetCard
		/// takes only the data.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void SetCard(AthleteCardSmall card, AthleteCardBaseData data) {}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void CustomizationMenu_TouchTap(object sender, TouchEventArgs touchEvent) {}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void CheckRoyalEventStatus() {}

		/// <summary>
		/// Parameterless, so it can be attached to any event or delegate with no arguments.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void MainBridge_RoyalEventStatusChanged() {}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void LoadNextMenu(object param) {}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void MoveToBack(object obj) {}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void GoBack(object obj) {}

		/// <summary>
		/// Explicit implementation, reachable only through an IFastAccess reference.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		void IFastAccess.SetFastValue(int token, int level, object value) {}

		#endregion

    }
}
