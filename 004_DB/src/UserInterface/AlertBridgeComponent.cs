/*
 * Relays UI requests and notifications between the code that raises them and the code that handles
 * them, so neither side needs a reference to the other. Each notification pairs three pieces: a
 * private delegate field, a public event whose add and remove accessors combine handlers into that
 * field, and a public method or read-only property that invokes the field. Raising a notification
 * with no subscribers does nothing, and query properties then report false. Handlers must be
 * attached through the events before the matching call. Nothing is queued or replayed for a
 * handler that subscribes late.
 */
using System;
using Ixtarex.Engine;
using DB;
namespace UserInterface
{
    [KeepInHeadlessMode(false)]
    public partial class AlertBridgeComponent : Component
    {
        /// <summary>
        /// All seven parameters are passed to every handler exactly as the caller gave them. This
        /// class reads none of them, so whether a refuse button appears or the popup closes is
        /// decided entirely by the subscribers.
        /// </summary>
        public delegate void AlertMessageDelegate(string message, Action callback, string buttonLabel, Action refuseCallback = null, string refuseButtonLabel = null, bool closeAfterButtonPress = true, bool overrideClose = false);
        public delegate void ProfileConflictAlertMessageDelegate(ProfileConflictPopUpData conflictData);
        public delegate void BlockerAlertMessageDelegate(string message);
        public delegate void SignalStatusDelegate(NetworkStatus networkStatus);
        public delegate void AnimatedAlertMessageDelegate(AlertNotificationID notificationID);
        public delegate void AnimatedAlertClearedMessageDelegate();
        /// <summary>
        /// Delegates that return bool back the query properties below. When a multicast delegate is
        /// invoked, every handler runs, but the caller receives only the value returned by the
        /// handler attached last.
        /// </summary>
        public delegate bool ProfileConflictDelegate();
        public delegate void ResolveProfileConflictDelegate();
        public delegate void ProfileConflictDismissedDelegate();
        public delegate void AlertPopUpDismissedDelegate();
        public delegate void GiftPopUpDismissedDelegate();
        public delegate void GiftPopUplegate(GiftPopUpData data);
        public delegate void PlayerProfileResetDelegate();
        public delegate void PlayerCareerResetDelegate();
        public delegate bool EmailRequestedDelegate();
        public delegate void ReconnectMenuShownDelegate();
        public delegate void ReconnectQuitDelegate();
        public delegate void MatchmakingMessageShownDelegate(MatchmakingType type);
        public delegate void ContinueVsAIShownDelegate();
        public delegate void ContinueVsAISelectedDelegate();
        public delegate void ContinueVsAIRefusedDelegate();
        public delegate bool SaveManagerDelegate();
        public delegate void RequestSavesDetailsDelegate();
        public delegate bool BBChooseMenuDelegate();
        public delegate void SetBBChooseModeRequestedDelegate();
        public delegate void AnimatedAlertSuppressedDelegate();
        public delegate void AchievementAlertStoppedDelegate();
        public delegate void AnimatedAlertAllowedDelegate();
        public delegate void ArcadeVideoEndedDelegate();
        public delegate void ArcadeVideoStartedDelegate();
        public delegate void AuthenticationUpdatedDelegate();
        public delegate void LeaderboardsLoadedDelegate();
        public delegate bool RateUsRequestedDelegate();
        public delegate void OnlineStsatusUpdatedDelegate();
        public delegate void DailyLoginStatusChangedDelegate();
        public delegate void PerkUnlockedDelegate(PerkTypes perkId, Athlete.ID athleteId);

        /// <summary>
        /// Holds the combined handler list for OnAlertTriggered. It stays null until the first
        /// handler is added and becomes null again once the last one is removed, which is the state
        /// the null check before each invocation relies on.
        /// </summary>
        private AlertMessageDelegate alertTriggered = null;
        /// <summary>
        /// The defaults match the delegate's defaults. A single-button alert can omit the refuse
        /// arguments, and handlers then receive null for both refuseCallback and refuseButtonLabel.
        /// </summary>
        public void ShowAlertMessage(string message, Action callback, string buttonLabel, Action refuseCallback = null, string refuseButtonLabel = null, bool closeAfterButtonPress = true, bool overrideClose = false)
        {
            // Handlers run synchronously, in the order they were added. If one throws, the
            // remaining handlers are skipped and the exception propagates to the caller of
            // ShowAlertMessage.
            if (alertTriggered != null) alertTriggered(message, callback, buttonLabel, refuseCallback, refuseButtonLabel, closeAfterButtonPress, overrideClose);
        }
        /// <summary>
        /// Adding the same handler twice makes it run twice per alert. Removing a handler that was
        /// never added leaves the list unchanged.
        /// </summary>
        public event AlertMessageDelegate OnAlertTriggered { add { alertTriggered += value; } remove { alertTriggered -= value; } }

        private GiftPopUplegate giftPopupTriggered = null;
        public void ShowGiftPopupMessage(GiftPopUpData data)
        {
            // If no popup handler has subscribed yet, the request is dropped silently and the data
            // is not kept for later.
            if (giftPopupTriggered != null) giftPopupTriggered(data);
        }
        public event GiftPopUplegate OnGiftPopupTriggered { add { giftPopupTriggered += value; } remove { giftPopupTriggered -= value; } }

        private ProfileConflictAlertMessageDelegate profileConflictAlertTriggered = null;
        public void ShowProfileConflictMessage(ProfileConflictPopUpData conflictData)
        {
            if (profileConflictAlertTriggered != null) profileConflictAlertTriggered(conflictData);
        }
        public event ProfileConflictAlertMessageDelegate OnProfileConflictAlertTriggered { add { profileConflictAlertTriggered += value; } remove { profileConflictAlertTriggered -= value; } }

        private BlockerAlertMessageDelegate blockerAlertTriggered = null;
        public void ShowBlockerMessage(string message)
        {
            // Only the text is forwarded. Unlike ShowAlertMessage, a blocker carries no callbacks
            // or button labels.
            if (blockerAlertTriggered != null) blockerAlertTriggered(message);
        }
        public event BlockerAlertMessageDelegate OnBlockerAlertTriggered { add { blockerAlertTriggered += value; } remove { blockerAlertTriggered -= value; } }

        private SignalStatusDelegate networkStatusChanged = null;
        public void UpdateNetworkStatus(NetworkStatus networkStatus)
        {
            // Each status value is forwarded as given, including repeats of the same value. No
            // previous status is stored, so a handler that subscribes later only learns the status
            // at the next call.
            if (networkStatusChanged != null) networkStatusChanged(networkStatus);
        }
        public event SignalStatusDelegate OnNetworkStatusChanged { add { networkStatusChanged += value; } remove { networkStatusChanged -= value; } }

        private AnimatedAlertMessageDelegate animatedAlertTriggered = null;
        public void ShowAnimatedMessage(AlertNotificationID notificationID)
        {
            // The notification ID is passed through without being checked against any list here.
            if (animatedAlertTriggered != null) animatedAlertTriggered(notificationID);
        }
        public event AnimatedAlertMessageDelegate OnAnimatedAlertTriggered { add { animatedAlertTriggered += value; } remove { animatedAlertTriggered -= value; } }

        private AnimatedAlertClearedMessageDelegate animatedAlertCleared = null;
        public void ClearAnimatedMessages()
        {
            // No notification ID is passed, so subscribers get one signal for the clear rather
            // than one per alert.
            if (animatedAlertCleared != null) animatedAlertCleared();
        }
        public event AnimatedAlertClearedMessageDelegate AnimatedAlertCleared { add { animatedAlertCleared += value; } remove { animatedAlertCleared -= value; } }

        #region ProfileConflict

        private ProfileConflictDelegate profileConflictRequested = null;
        public event ProfileConflictDelegate ProfileConflictRequested { add { profileConflictRequested += value; } remove { profileConflictRequested -= value; } }
        /// <summary>
        /// Reading this property invokes every subscribed handler each time, so it is not a stored
        /// flag. For example, with handlers returning true and then false it yields false. With no
        /// handlers, the &amp;&amp; short-circuits and it yields false without invoking the null
        /// field.
        /// </summary>
        public bool ProfileConflict { get { return (profileConflictRequested != null) && (profileConflictRequested()); } }

        private ResolveProfileConflictDelegate profileConflictResolved = null;
        public void ResolveProfileConflict()
        {
            // Resolving and dismissing are separate events, so a subscriber can act differently on
            // each. Neither call records which outcome happened.
            if (profileConflictResolved != null) profileConflictResolved();
        }
        public event ResolveProfileConflictDelegate ProfileConflictResolved { add { profileConflictResolved += value; } remove { profileConflictResolved -= value; } }

        private ProfileConflictDismissedDelegate profileConflictDismissed = null;
        public void DismissProfileConflict()
        {
            if (profileConflictDismissed != null) profileConflictDismissed();
        }
        public event ProfileConflictDismissedDelegate ProfileConflictDismissed { add { profileConflictDismissed += value; } remove { profileConflictDismissed -= value; } }
                    
        #endregion
        #region Popup
        private AlertPopUpDismissedDelegate alertPopUpDismissed = null;
        public void DismissAlertPopUp()
        {
            // No data is passed, so this signal cannot say which alert was dismissed.
            if (alertPopUpDismissed != null) alertPopUpDismissed();
        }
        public event AlertPopUpDismissedDelegate AlertPopUpDismissed { add { alertPopUpDismissed += value; } remove { alertPopUpDismissed -= value; } }

        private GiftPopUpDismissedDelegate giftPopUpDismissed = null;
        public void DismissGiftPopUp()
        {
            // Kept separate from DismissAlertPopUp, so handlers of plain alerts are not reached
            // when a gift popup closes.
            if (giftPopUpDismissed != null) giftPopUpDismissed();
        }
        public event GiftPopUpDismissedDelegate GiftPopUpDismissed { add { giftPopUpDismissed += value; } remove { giftPopUpDismissed -= value; } }
        #endregion

        private PlayerProfileResetDelegate playerProfileReset = null;
        public void ResetPlayerProfile()
        {
            // The bridge holds no profile data itself. Resetting here only notifies subscribers,
            // and if none are attached, nothing is reset.
            if (playerProfileReset != null) playerProfileReset();
        }
        public event PlayerProfileResetDelegate PlayerProfileReset { add { playerProfileReset += value; } remove { playerProfileReset -= value; } }

        private PlayerCareerResetDelegate playerCareerReset = null;
        public void ResetCareerProfile()
        {
            // Works like ResetPlayerProfile but reaches only PlayerCareerReset subscribers.
            if (playerCareerReset != null) playerCareerReset();
        }
        public event PlayerCareerResetDelegate PlayerCareerReset { add { playerCareerReset += value; } remove { playerCareerReset -= value; } }

        private EmailRequestedDelegate emailRequested = null;
        public event EmailRequestedDelegate EmailRequested { add { emailRequested += value; } remove { emailRequested -= value; } }
        /// <summary>
        /// Although it reads like a flag, each read calls every EmailRequested handler again, so
        /// reading it twice makes two requests. It returns false when no handler is attached.
        /// </summary>
        public bool RequestEmail { get { return (emailRequested != null) && (emailRequested()); } }

        private ReconnectMenuShownDelegate reconnectMenuShown = null;
        public void ShowReconnectMenu()
        {
            // Showing the menu and quitting reconnect are independent events. Nothing here tracks
            // whether the menu is currently shown before QuitReconnect is raised.
            if (reconnectMenuShown != null) reconnectMenuShown();
        }
        public event ReconnectMenuShownDelegate ReconnectMenuShown { add { reconnectMenuShown += value; } remove { reconnectMenuShown -= value; } }

        private ReconnectQuitDelegate reconnectQuit = null;
        public void QuitReconnect()
        {
            if (reconnectQuit != null) reconnectQuit();
        }
        public event ReconnectQuitDelegate ReconnectQuit { add { reconnectQuit += value; } remove { reconnectQuit -= value; } }

        private MatchmakingMessageShownDelegate matchmakingMessageShown = null;
        public void ShowMatchMakingMessage(MatchmakingType type)
        {
            // The matchmaking type is forwarded unchanged, and each handler decides what message
            // that type maps to.
            if (matchmakingMessageShown != null) matchmakingMessageShown(type);
        }
        public event MatchmakingMessageShownDelegate MatchmakingMessageShown { add { matchmakingMessageShown += value; } remove { matchmakingMessageShown -= value; } }

        private ContinueVsAIShownDelegate continueVsAIShown = null;
        public void ShowContinueVsAI()
        {
            // Show, Select and Refuse for continuing against the AI are three independent events.
            // The bridge does not require Select or Refuse to follow Show, and it does not prevent
            // both from being raised.
            if (continueVsAIShown != null) continueVsAIShown();
        }
        public event ContinueVsAIShownDelegate ContinueVsAIShown { add { continueVsAIShown += value; } remove { continueVsAIShown -= value; } }

        private ContinueVsAISelectedDelegate continueVsAISelected = null;
        public void SelectContinueVsAI()
        {
            if (continueVsAISelected != null) continueVsAISelected();
        }
        public event ContinueVsAISelectedDelegate ContinueVsAISelected { add { continueVsAISelected += value; } remove { continueVsAISelected -= value; } }

        private ContinueVsAIRefusedDelegate continueVsAIRefused = null;
        public void RefuseContinueVsAI()
        {
            if (continueVsAIRefused != null) continueVsAIRefused();
        }
        public event ContinueVsAIRefusedDelegate ContinueVsAIRefused { add { continueVsAIRefused += value; } remove { continueVsAIRefused -= value; } }

        //Save Manager

        private SaveManagerDelegate saveManagerRequested = null;
        public event SaveManagerDelegate SaveManagerRequested { add { saveManagerRequested += value; } remove { saveManagerRequested -= value; } }
        /// <summary>
        /// As with the other query properties, false covers two cases: a handler declining, and no
        /// handler being attached.
        /// </summary>
        public bool SaveManagerMenuRequested { get { return (saveManagerRequested != null) && (saveManagerRequested()); } }

        private RequestSavesDetailsDelegate savesDetailsRequested = null;
        public void RequestSavesDetails()
        {
            // The method returns nothing, so any saves details produced by subscribers are not
            // returned through this call.
            if (savesDetailsRequested != null) savesDetailsRequested();
        }
        public event RequestSavesDetailsDelegate SavesDetailsRequested { add { savesDetailsRequested += value; } remove { savesDetailsRequested -= value; } }

        private BBChooseMenuDelegate bbChooseRequested = null;
        public event BBChooseMenuDelegate BBChooseRequested { add { bbChooseRequested += value; } remove { bbChooseRequested -= value; } }
        /// <summary>
        /// Each read invokes the BBChooseRequested handlers again, and the value from the handler
        /// added last decides the result.
        /// </summary>
        public bool BBChooseMenuRequested { get { return (bbChooseRequested != null) && (bbChooseRequested()); } }

        private SetBBChooseModeRequestedDelegate setBBChooseModeRequested = null;
        public event SetBBChooseModeRequestedDelegate SetBBChooseModeRequested { add { setBBChooseModeRequested += value; } remove { setBBChooseModeRequested -= value; } }
        /// <summary>
        /// Declaring the event before its trigger has no effect on behaviour. Calling this with no
        /// subscriber is a no-op.
        /// </summary>
        public void SetBBChooseModeMenuRequested()
        {
            if (setBBChooseModeRequested != null) setBBChooseModeRequested();
        }

        private AnimatedAlertSuppressedDelegate animatedAlertSuppressed = null;
        public void AnimatedAlertSuppress()
        {
            // Suppress, stop and allow are separate stateless signals. The bridge does not
            // remember whether alerts are suppressed, so AnimatedAlertAllow after
            // AnimatedAlertSuppress simply raises a second signal.
            if (animatedAlertSuppressed != null) animatedAlertSuppressed();
        }
        public event AnimatedAlertSuppressedDelegate AnimatedAlertSuppressed { add { animatedAlertSuppressed += value; } remove { animatedAlertSuppressed -= value; } }

        private AchievementAlertStoppedDelegate achievementAlertStopped = null;
        public void AchievementAlertStop()
        {
            // Reaches only AchievementAlertStopped subscribers. AnimatedAlertSuppressed handlers
            // are not invoked by this call.
            if (achievementAlertStopped != null) achievementAlertStopped();
        }
        public event AchievementAlertStoppedDelegate AchievementAlertStopped { add { achievementAlertStopped += value; } remove { achievementAlertStopped -= value; } }

        private AnimatedAlertAllowedDelegate animatedAlertAllowed = null;
        public event AnimatedAlertAllowedDelegate AnimatedAlertAllowed { add { animatedAlertAllowed += value; } remove { animatedAlertAllowed -= value; } }
        public void AnimatedAlertAllow()
        {
            if (animatedAlertAllowed != null) animatedAlertAllowed();
        }

        private ArcadeVideoEndedDelegate arcadeVideoEnded = null;
        public event ArcadeVideoEndedDelegate OnArcadeVideoEnded { add { arcadeVideoEnded += value; } remove { arcadeVideoEnded -= value; } }
        /// <summary>
        /// Start and end are not paired here. Calling ArcadeVideoEnded without an earlier
        /// ArcadeVideoStarted still raises the event.
        /// </summary>
        public void ArcadeVideoEnded()
        {
            if (arcadeVideoEnded != null) arcadeVideoEnded();
        }

        private ArcadeVideoStartedDelegate arcadeVideoStarted = null;
        public event ArcadeVideoStartedDelegate OnArcadeVideoStarted { add { arcadeVideoStarted += value; } remove { arcadeVideoStarted -= value; } }
        public void ArcadeVideoStarted()
        {
            if (arcadeVideoStarted != null) arcadeVideoStarted();
        }

        private AuthenticationUpdatedDelegate authenticationUpdated = null;
        public event AuthenticationUpdatedDelegate OnAuthenticationUpdated { add { authenticationUpdated += value; } remove { authenticationUpdated -= value; } }
        /// <summary>
        /// No authentication details are passed, so handlers must read the current state from
        /// elsewhere when notified.
        /// </summary>
        public void AuthenticationUpdated()
        {
            if (authenticationUpdated != null) authenticationUpdated();
        }

        private LeaderboardsLoadedDelegate leaderboardsLoaded = null;
        public event LeaderboardsLoadedDelegate OnLeaderboardsLoaded { add { leaderboardsLoaded += value; } remove { leaderboardsLoaded -= value; } }
        /// <summary>
        /// The method name is used as it stands. It raises OnLeaderboardsLoaded, and callers must
        /// use this spelling.
        /// </summary>
        public void LeadeboardsLoaded()
        {
            if (leaderboardsLoaded != null) leaderboardsLoaded();
        }

        private RateUsRequestedDelegate rateUsRequested = null;
        public event RateUsRequestedDelegate OnRateUsRequested { add { rateUsRequested += value; } remove { rateUsRequested -= value; } }
        /// <summary>
        /// Every read calls the OnRateUsRequested handlers, so checking the value also performs the
        /// request each time.
        /// </summary>
        public bool RateUsRequested { get { return (rateUsRequested != null) && (rateUsRequested()); } }

        private OnlineStsatusUpdatedDelegate onlineStatusUpdated = null;
        public event OnlineStsatusUpdatedDelegate OnOnlineStatusUpdated { add { onlineStatusUpdated += value; } remove { onlineStatusUpdated -= value; } }
        /// <summary>
        /// Like the other payload-free notifications, this only signals that something changed and
        /// carries no new status.
        /// </summary>
        public void OnlineStatusUpdated()
        {
            if (onlineStatusUpdated != null) onlineStatusUpdated();
        }

        private DailyLoginStatusChangedDelegate dailyLoginStatusChanged = null;
        public event DailyLoginStatusChangedDelegate OnDailyLoginStatusChanged { add { dailyLoginStatusChanged += value; } remove { dailyLoginStatusChanged -= value; } }
        public void DailyLoginStatusChanged()
        {
            // Raised once per call with no payload. Repeated calls notify subscribers repeatedly,
            // because no change detection is done here.
            if (dailyLoginStatusChanged != null) dailyLoginStatusChanged();
        }

        private PerkUnlockedDelegate perkUnlocked = null;
        /// <summary>
        /// The perk and the athlete ID are forwarded together in that order. Handlers receive them
        /// under the delegate's parameter names, perkId and athleteId.
        /// </summary>
        public void NotifyPerkUnlocked(PerkTypes perk, Athlete.ID athleteId)
        {
            // The perk and the athlete ID reach every subscriber unchanged. The bridge does not
            // check whether the perk was already unlocked.
            if (perkUnlocked != null) perkUnlocked(perk, athleteId);
        }
        public event PerkUnlockedDelegate OnPerkUnlocked { add { perkUnlocked += value; } remove { perkUnlocked -= value; } }
    }
}
