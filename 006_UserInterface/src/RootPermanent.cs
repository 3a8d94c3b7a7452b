using System;
using System.Collections.Generic;

using Ixtarex.Engine;
using Ixtarex.Engine.UI.Flash;
using Ixtarex.Engine.UI.Flash.Display;

using Casper = Ixtarex.Casper;
using UI = Ixtarex.Engine.UI;

using DB;
using Game;

using UserInterface.Loading;
using UserInterface.Menus;
using UserInterface.Permanent.Alert;
using UserInterface.Permanent.Freemium;
using UserInterface.Permanent.Loading;
using UserInterface.Permanent.Splash;




namespace UserInterface
{
	/// <summary>
	/// Permanent overlay clip that owns the alert, freemium and loading bridges and the popups,
	/// bars and indicators they drive.
	/// </summary>
	public class RootPermanent : MovieClip
	{
		private AlertBridgeComponent			alertBridge;
		private FreemiumBridgeComponent			freemiumBridge;
		private LoadingBridgeComponent			loadingBridge;

		private ILoadingScreen					loadingScreen;
		private SplashScreen					splashScreen;
		private FreemiumBar						freemiumBar;
		private AlertPopUp						alertPopUp;
		private ProfileConflictPopUp			profileConflictPopUp;
		private NetworkIndicator				networkIndicator;
		private AlertMessagesDisplay			messageManager;
		private AchievementMessagesDisplay		achievementManager;
		private MonthlyGoalGiftPopUp			giftsPopup;

		/// <summary>
		/// State flags for the splash screen, the arcade video and the suppression of animated
		/// alerts.
		/// </summary>
		private bool							splashScreenShown;
		private bool							isArcadeSplashPlaying;
		private bool							isAnimatedAlertSuppressed;

		/// <summary>
		/// Holds actions waiting to run. DoAction and DoQueuedActions work alongside it.
		/// </summary>
		private Queue<Action>					queue;
		private InputManager.InputHook			input;

		/// <summary>
		/// Static with a protected setter, so there is one value for all instances and only this
		/// class or a subclass can assign it.
		/// </summary>
		public static SharedComponents.UserInterface.Control.ControllerInput ControllerInput
		{
			get;
			protected set;
		}
		/// <summary>
		/// Implements IDisposable
		/// </summary>
		public override void Dispose()
		{
		
		}
		
		private void RootPermanent_AddedToStage(object sender, EventArgs e)
		{
		
		}
		
		/// <summary>
		/// Static, so it touches no instance state.
		/// </summary>
		private static void EnableGuiCheats()
		{
		
		}

		public void AddInputHook()
		{
		
		}

		private void MenuPlus_OnDatabaseReload(object sender, EventArgs e)
		{
		
		}
		
		private void LoadFiles()
		{

		}
		
		private void InitComponents()
		{
		
		}
		
		#region Permanent bars Methods
		private void InitChildren()
		{

		}
		
		private void AddListeners()
		{

		}

		/// <summary>
		/// Occurs when [gift pop up dismissed].
		/// </summary>
		private void AlertBridge_GiftPopUpDismissed()
		{

		}

		/// <summary>
		/// Handles the OnGiftPopUpTriggered event of the AlertBridge control.
		/// </summary>
		/// <param name="data">The popups data</param>
		private void AlertBridge_OnGiftPopupTriggered(GiftPopUpData data)
		{

		}

		/// <summary>
		/// Handles the AnimatedAlertAllowed event of the AlertBridge control.
		/// </summary>
		private void AlertBridge_AnimatedAlertAllowed()
		{
		
		}
		
		/// <summary>
		/// Handles the AnimatedAlertSuppressed event of the AlertBridge control.
		/// </summary>
		private void AlertBridge_AnimatedAlertSuppressed()
		{
		
		}

		/// <summary> Called on AlertBridgeComponent OnAchievementNotificationQueueClear. </summary>
		private void AlertBridge_OnAchievementNotificationQueueClear()
		{

		}
		
		#region ArcadeVideo
		
		/// <summary>
		/// Handles the OnArcadeVideoStarted event of the AlertBridge control.
		/// </summary>
		private void AlertBridge_OnArcadeVideoStarted()
		{
		
		}
		
		private void RootPermanent_TouchTap(object sender, TouchEventArgs touchEvent)
		{
		
		}
		
		/// <summary>
		/// Handles the OnArcadeVideoEnded event of the AlertBridge control.
		/// </summary>
		private void AlertBridge_OnArcadeVideoEnded()
		{
		
		}
		#endregion
		
		#region Profile Methods		
		/// <summary>
		/// Gets the player profile.
		/// </summary>
		private void GetPlayerProfile()
		{
		
		}
		
		/// <summary>
		/// Handles the OnProfileLoaded event of the RootPermanent control.
		/// </summary>
		private void RootPermanent_OnProfileLoaded(object sender, BBRPlayerProfileData e)
		{
		
		}
		#endregion
		
		#region Network Indicator Methods		
		/// <summary>
		/// Handles the OnNetworkStatusChanged event of the AlertBridge control.
		/// </summary>
		/// <param name="networkStatus">The network status.</param>
		private void AlertBridge_OnNetworkStatusChanged(NetworkStatus networkStatus)
		{

		}

		/// <summary>
		/// Hides the network indicator.
		/// </summary>
		private void HideNetworkIndicator()
		{
		
		}
		
		/// <summary>
		/// Shows the network indicator.
		/// </summary>
		private void ShowNetworkIndicator()
		{
		
		}
		
		#endregion
		/// <summary>
		/// Handles the OnAlertTriggered event of the AlertBridge control.
		/// </summary>
		/// <param name="message">The message.</param>
		/// <param name="callback">The callback.</param>
		/// <param name="buttonLabel">The button label.</param>
		/// <param name="refuseCallback">The refuse callback.</param>
		/// <param name="refuseButtonLabel">The refuse button label.</param>
		/// <param name="closeAfterButtonPress">if set to <c>true</c> [closeAfterButtonPress].</param>
		private void AlertBridge_OnAlertTriggered(String message, Action callback, String buttonLabel, Action refuseCallback = null, String refuseButtonLabel = null, bool closeAfterButtonPress = true, bool overrideClose = false)
		{
			// The loading screen is null-checked first because the field may not be set. An active
			// loading screen is passed to CallOnStartLoad before the alert action is built.
			// closeAfterButtonPress defaults to true and overrideClose defaults to false.
			if(loadingScreen != null && loadingScreen.IsDisplaying())
			{
				Casper.Navigation.Menu.CallOnStartLoad(loadingScreen);
			}
			// The alert work is wrapped in an Action and handed to DoAction instead of running
			// inline.
			Action getAction = delegate() {

			};

			DoAction(getAction);

		}

		private void AlertBridge_OnBlockerAlertTriggered(string message)
		{
		}

		/// <summary>
		/// Handles the OnProfileConflictAlertTriggered event of the AlertBridge control.
		/// </summary>
		private void AlertBridge_OnProfileConflictAlertTriggered(ProfileConflictPopUpData conflictData)
		{
		}

		/// <summary>
		/// Occurs when [alert pop up dismissed].
		/// </summary>
		private void AlertBridge_OnProfileConflictAlertDismissed()
		{
		}

		private void AlertBridge_AlertPopUpDismissed()
		{
		}

		/// <summary>
		/// Handles the OnAnimatedAlertTriggered event of the AlertBridge control.
		/// </summary>
		/// <param name="alertNotificationID">The alert notification ID.</param>
		private void AlertBridge_OnAnimatedAlertTriggered(AlertNotificationID alertNotificationID)
		{
		}

        private void OnPerkUnlockedShowNotification(DB.PerkTypes perk, Athlete.ID athleteId)
        {
        }

        /// <summary>
        /// Handles the AnimatedAlertCleared event of the AlertBridge control.
        /// </summary>
        private void AlertBridge_AnimatedAlertCleared()
		{
		}
		
		/// <summary>
		/// Single entry point through which alert actions are run.
		/// </summary>
		private void DoAction(Action action)
		{

		}

		private void DoQueuedActions()
		{
		
		}

		/// <summary>
		/// Removes the listeners.
		/// </summary>
		private void RemoveListeners()
		{
		
		}

		/// <summary>
		/// Called on language change event
		/// </summary>
		/// <param name="from">Old language</param>
		/// <param name="to">New language</param>
		private void OnLanguageChanged(System.Nullable<Culture> from, Ixtarex.Engine.Culture to)
		{
		
		}

		private void Stage_StageResized(object sender, EventArgs e)
		{
		
		}
		#endregion
		
		#region Loading Screen Methods
		private void LoadingBridge_OnLoadingShown(LoadingScreenType loadingScreenType)
		{
		
		}
		
		private void LoadSplashScreen()
		{
		
		}

		private void ShowGLSplash()
		{

		}
		
		private void SplashScreen_Finished()
		{


		}
		
		private void LoadingBridge_OnLoadingHidden()
		{

		}

		/// <summary>
		/// Handles On Opponent Found event.
		/// </summary>
		/// <param name="clubId"></param>
		private void LoadingBridge_OnOpponentFound(Club.ID clubId)
		{

		}
		#endregion
		
		#region FreemiumBar Methods
		
		/// <summary>
		/// Handles the OnBarShown event of the FreemiumBridge control.
		/// </summary>
		private void FreemiumBridge_OnBarShown(String owner, CurrencySet set1 = null, CurrencySet set2 = null, CurrencySet set3 = null, CurrencySet set4 = null, CurrencySet set5 = null)
		{

		}
		
		/// <summary>
		/// Handles the OnOwnerChange event of the FreemiumBridge control.
		/// </summary>
		private void FreemiumBridge_OnOwnerChange(String newOwner)
		{

		}
		
		/// <summary>
		/// Handles the OnBarHidden event of the FreemiumBridge control.
		/// </summary>
		private void FreemiumBridge_OnBarHidden(String owner, Boolean forceIt)
		{

		}
		#endregion

		#region Profile Manager Handlers
		/// <summary>
		/// Handles the OnProfileLoaded event of the ProfileManager control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The loaded profile data.</param>
		private void ProfileManager_OnProfileLoaded(object sender, BBRPlayerProfileData e)
		{

		}
		#endregion

		#region Generic alert method
		/// <summary>
		/// Shows the pop up.
		/// </summary>
		/// <param name="data">The pop up data.</param>
		private void ShowPopup(AlertPopUpData data)
		{

		}

		/// <summary> Shows a custom gifts popup. </summary>
		/// <param name="data">The gifts popup data.</param>
		private void ShowGiftsPopup(GiftPopUpData data)
		{

		}
		#endregion
		#region Database related methods and events
		/// <summary>
		/// Sets the database.
		/// </summary>
		/// <param name="database">The database</param>
		private void SetDatabase(Database database)
		{

		}
		#endregion
		
	}
}
