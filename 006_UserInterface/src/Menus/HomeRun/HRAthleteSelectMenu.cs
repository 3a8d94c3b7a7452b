/*
 * A MenuPlus menu with IFastAccess support. It holds a back button, title text, an
 * Athlete3DRotatorTouchPanel, a loader clip, a customize ConfirmButton, and the mask and left and
 * right background clips around an athletes list. It overrides the MenuPlus lifecycle hooks: stage
 * add, resize, show, show-complete, hide, listener add and remove, button actions, language and
 * dispose. It adds private handlers for scrolling-list direction changes, list selection, athlete
 * and uniform model display, state display, customization taps and moving forward or back.
 * Instance state such as currentState and isBackFromCustomizationAthlete is shared across these
 * members.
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
	using UserInterface.Menus.Customization;
	using UserInterface.Menus.Shared;
	using UserInterface.Menus.Shared.Cards;
	using UserInterface.Menus.Shared.Interactive;

    public class HRAthleteSelectMenu : MenuPlus, IFastAccess
    {
		/// <summary>
		/// Public fields, so the menu's parts can be assigned from outside the class; each is null
		/// until assigned.
		/// </summary>
		public BackButton btnBack;
		public Textfield title;
		public MovieClip customizeTitle;
		public Athlete3DRotatorTouchPanel touchPanel;
		public MovieClip loader;

		public ConfirmButton btnCustomize;

		public MovieClip athletesListMask;
		public MovieClip slantsLeftBackground;
		public MovieClip slantsRightBackgroundAthlete;
		public MovieClip slantsRightBackgroundUniform;

		/// <summary>
		/// Five private string constants, fixed at compile time and usable as switch case labels.
		/// </summary>
		private const string BATTING_ORDER_FRAME = "battingOrder";
		private const string STARTING_PITCHER_FRAME = "startingPitcher";
		private const string UNIFORM_FRAME = "uniform";
		private const string CUSTOMIZE_TO_UNIFORM_START_FRAME = "customize_to_uniform_start";
		private const string UNIFORM_TO_CUSTOMIZE_START_FRAME = "uniform_to_customize_start";

		/// <summary>
		/// Private int constants 226 apart (726 minus 514), copied into each use at compile time;
		/// HRHandSelectMenu declares its own pair with the same values, so editing one class does
		/// not change the other.
		/// </summary>
		const int ATHLETES_LIST_X_POSITION = 514;
		const int UNIFORM_LIST_X_POSITION = 726;

		private MenuSection currentState;
		/// <summary>
		/// Starts false on every new instance, and stays false until some member of this class sets
		/// it.
		/// </summary>
		bool isBackFromCustomizationAthlete = false;
		/// <summary>
		/// Float fields default to 0, so any read before assignment sees zero widths.
		/// </summary>
		private float titleWidth;
		private float customizeTitleWidth;

        #region fastaccess

        /// <summary>
        /// Static and private: one map for all HRAthleteSelectMenu instances, separate from any map
        /// in MenuPlus.
        /// </summary>
        private static Dictionary<FastTokenKey, int> __FastAccessMap;

        /// <summary>
        /// NoInlining here and below stops the JIT from inlining these members, so each keeps its
        /// own frame at run time.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public HRAthleteSelectMenu() {}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void Dispose() {}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void SetLanguage() {}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected override void OnAddedToStage(object sender, EventArgs e) {}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected override void Resize(float width, float height, float widthDifference, float heightDifference) {}

		/// <summary>
		/// previousMenu defaults to null, so callers may omit it; it is a Type, naming a menu class
		/// rather than a menu instance.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override void Show(Type previousMenu = null) {}

		/// <summary>
		/// Unlike Show, previousMenu has no default here, so every caller must pass it, even if the
		/// value is null.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected override void ShowComplete(Type previousMenu) {}

		/// <summary>
		/// nextMenu is optional and, like previousMenu in Show, is a Type rather than an instance.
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
		/// The three ChangeToScrollingList handlers each take a single untyped object argument, so
		/// the parameter type does no checking of what a caller passes.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void ChangeToScrollingListUp(object obj) {}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void ChangeToScrollingListRight(object obj) {}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void ChangeToScrollingListDown(object obj) {}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void Init(object param) {}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void AthletesList_UpdateControllerList(IInteractiveControl interactiveControl) {}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void AthletesList_SelectionChanged(int index) {}

		/// <summary>
		/// The parameter is the fully qualified DB.Athlete.ID type, so it resolves only to that
		/// nested type, whatever else the using directives bring in.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void showAthlete3DModel(DB.Athlete.ID athleteId) {}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void Reset() {}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void ShowState(bool forceAnimation) { }

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ShowUniform3DModels(bool show) { }

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void enableFunctionality(bool customizeAthletes) { }

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void CustomizationMenu_TouchTap(object sender, TouchEventArgs touchEvent) { }

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void SetPlayerHandInProfileData(AthleteCardDetailsData data) { }

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void LoadNextMenu(object param) { }

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void MoveToBack(object obj) { }

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void GoBack(object obj) { }

		/// <summary>
		/// Explicit implementation, reachable only through an IFastAccess reference.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		void IFastAccess.SetFastValue(int token, int level, object value) { }

		#endregion
    }
}
