/*
 * Shows fatal error popups one at a time and can restart the game once they are confirmed.
 * ShowErrorMessageBox queues messages into a static list that all instances share under one lock.
 * On a headless client it instead restarts or exits at once. Each OnUpdate shows the first message
 * that has been neither shown nor confirmed, then waits until OnConfirm, fed by the bridge event
 * subscribed in OnPostStart, releases the wait. When no such message remains, the queue is cleared
 * and a restart runs if any shown message asked for one.
 */
using Game;
using Ixtarex.Aspects;
using Ixtarex.Engine;
using Ixtarex.Util;
using SharedComponents.UserInterface;
using System.Collections.Generic;
using UserInterface;
using UserInterface.BridgeTypes;

namespace TORBELIX
{
    [KeepInHeadlessMode(false)]
    public class ErrorNotificationComponent : Component
    {
        /// <summary>
        /// NOTE: The component will continue to ask for a fatal error confirmation until it gets it.
        ///       This should only be used for actual really is fatal error messages, if you want error messages for
        ///       actions done by the player don't use this.
        /// </summary>
        /// <param name="error">The type of error we want to show</param>
        /// <param name="restart">Should the app restart</param>
        /// <param name="details">Should we show technical details in the error alert</param>
        public static void ShowErrorMessageBox(World world, Error error, bool restart, string details = null)
        {
            lock ( _lock )
            {
                // Queued before the headless check, so a bot that restarts still has the message
                // recorded; the list is created here if no component has been constructed yet.
                (_queuedMessages ??= new List<ErrorMessageData>()).Add(new ErrorMessageData(error, restart, details));

                // A null world fails the IsServer == false test, so nothing beyond queueing
                // happens; the empty property pattern only checks the client type and binds it.
                if (world?.IsServer == false && world.Headless && Ixtarex.Engine.ClientModeExtension.GetClient(world) is Game.GameClientComponent
                {
                    
                } gameClient)
                {
                    if ( gameClient.RestartBotsOnError )
                    {
                        // The restart task is started and not awaited, so the lock is released
                        // without waiting for it.
                        gameClient.AttemptToRestartGame().FireAndForgetTask();
                    }
                    else
                    {
                        System.Environment.Exit(0);
                    }
                }
            }
        }

        public ErrorNotificationComponent()
        {
            // Ensures the shared list exists so OnUpdate can read its Count without a null check;
            // an existing list and its queued messages are kept.
            lock ( _lock )
            {
                _queuedMessages ??= new List<ErrorMessageData>();
            }
        }

        public override void OnUpdate()
        {
            lock ( _lock )
            {
                // Nothing is shown before OnPostStart has set the bridge, while the bridge cannot
                // show popups, or while a shown message is still unconfirmed.
                if ( !_waitingForConfirmation && _bridge != null && _bridge.CanShowPopups && _queuedMessages.Count > 0 )
                {
                    bool mustWaitConfirmation = false;
                    foreach ( var data in _queuedMessages )
                    {
                        if ( data.confirmed == false && data.showRequested == false )
                        {
                            ShowMessage(data);
                            mustWaitConfirmation = true;
                            data.showRequested = true;
                            _waitingForConfirmation = true;
                            // The restart need accumulates: if message A needs a restart and B
                            // does not, showing A then B leaves it true.
                            _requireRestart |= data.restart;
                            break;
                        }
                    }

                    // Reached only when every queued message has been shown and confirmed; for
                    // example A confirmed, then B shown and confirmed, then the next frame finds
                    // none and clears both.
                    if ( mustWaitConfirmation == false )
                    {
                        _queuedMessages.Clear();

                        if ( _requireRestart )
                        {
                            // The flag is reset before the client lookup, so if the client is not
                            // a GameClientComponent the pending restart does not happen.
                            _requireRestart = false;
                            if ( Ixtarex.Engine.ClientModeExtension.GetClient(World) is not Game.GameClientComponent gameClient )
                            {
                                return;
                            }
                            gameClient.AttemptToRestartGame(0).FireAndForgetTask();
                        }

                    }
                }
            }
        }

        public override void OnPostStart()
        {
            base.OnPostStart();

            _bridge = SharedComponents.UserInterface.BridgeExtension.GetBridge<SharedBridgeComponent>(this);
            _bridge.NotificationPopupConfirmed += OnConfirm;
        }

        public override void OnStop()
        {
            base.OnStop();
            _bridge.NotificationPopupConfirmed -= OnConfirm;
        }

        private static void OnConfirm(string popupName, NotificationPopupData data)
        {
            // Popups owned by anything other than an ErrorMessageData are ignored, and a repeated
            // confirmation of the same message does not clear the wait again.
            if ( data.owner is ErrorMessageData messageData )
            {
                if ( messageData.confirmed == false )
                {
                    messageData.confirmed = true;
                    lock ( _lock )
                    {
                        _waitingForConfirmation = false;
                    }
                }
            }
        }

        private void ShowMessage(ErrorMessageData messageData)
        {
            NotificationPopupData data;

            // Banned and upgrade-required errors get a cannot-continue title with their own text;
            // every other error shares the generic title and message.
            switch ( messageData.error )
            {
                case Error.UserBanned:
                    data = new NotificationPopupData(messageData, Strings.Global.ErrorTitleCannotContinue, Strings.Global.ErrorMessageBanned, Strings.Global.ButtonOkay);
                    _bridge.ShowPopup(PopupType.Notification, data);
                    break;

                case Error.UpgradeRequired:
                    data = new NotificationPopupData(messageData, Strings.Global.ErrorTitleCannotContinue, Strings.Global.ErrorMessageUpdateRequired, Strings.Global.ButtonOkay);
                    _bridge.ShowPopup(PopupType.Notification, data);
                    break;

                default:
                    data = new NotificationPopupData(messageData, Strings.Global.ErrorTitle, Strings.Global.ErrorMessage, Strings.Global.ButtonOkay);
                    _bridge.ShowPopup(PopupType.Notification, data);
                    break;
            }
        }

        public enum Error
        {
            DisconnectedFromServer,
            ConnectionError,
            OnlineError,
            SynchronizationError,
            AuthenticationError,
            UserBanned,
            UpgradeRequired
        }

        /// <summary>
        /// Each instance is passed as the popup owner, which is how OnConfirm maps a confirmation
        /// back to its queued message.
        /// </summary>
        private class ErrorMessageData
        {
            public readonly Error error;
            public readonly string details;
            public bool confirmed;
            public readonly bool restart;
            public bool showRequested;

            public ErrorMessageData(Error error, bool requiresRestart, string details = null)
            {
                this.error = error;
                this.details = details;
                restart = requiresRestart;

                confirmed = false;
                showRequested = false;
            }
        }
        
        /// <summary>
        /// Guards the static queue and flags, which ShowErrorMessageBox may touch before any
        /// component exists and which all instances share.
        /// </summary>
        private static readonly object _lock = new object();

        private static List<ErrorMessageData> _queuedMessages;
        private static bool _requireRestart;
        private static bool _waitingForConfirmation;

        private SharedBridgeComponent _bridge = null;
    }
}
