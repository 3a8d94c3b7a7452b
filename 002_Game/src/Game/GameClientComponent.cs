/*
 * Game-specific online client that finds a room by automatch, restarts its connections softly or
 * hard, returns to the home level, shows one error dialog per kind of failure, and applies feature
 * switches sent with the server's version-authentication request. OnStart clears the once-only
 * error flags and subscribes to synchronization, authentication, ban and upgrade events; OnStop
 * removes the same subscriptions. Deliberate disconnects are wrapped in
 * surpressDialogOnDisconnect, and returningToHome is set before going home, so OnDisconnected
 * shows nothing for them. An error flag stays set until the next OnStart, so a repeat of the same
 * error shows no second dialog.
 */
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Threading.Tasks;
using Ixtarex.Engine;
using Ixtarex.OnlinePlatform;
using Game.Components.Tracking;
using Game.Components.Utils;
using Ixtarex.Aspects;
using Ixtarex.Util;
using Ixtarex.Recast;
using Ixtarex.DeltaDNA;
using Ixtarex.Templates;
using TORBELIX;
using SharedComponents.UserInterface;
using SharedComponents.UserInterface.Diagnostics;
using UserInterface.Menus.Home;

namespace Game
{
    [Component("Game Specific/Online/Client Component", false)]
    public class GameClientComponent : ClientComponent, IFastAccess
    {
        #region Variables
        /// <summary>
        /// Parsed once, when the type is first used, from the application's arguments joined with
        /// newlines, and shared by every instance.
        /// </summary>
        public static GameSpecificCommandLineArguments GameArgs = ApplicationArguments.Parse<GameSpecificCommandLineArguments>(string.Join("\n", GameApplication.Instance.Args.Args));
        
        /// <summary>
        /// A missing or zero argument gives false and any other number gives true, e.g. 1 turns bot
        /// restarts on.
        /// </summary>
        public bool RestartBotsOnGameEnd { get; set; } = GameArgs.RestartBotsOnGameEnd.GetValueOrDefault(0) != 0;
        public bool RestartBotsOnError { get; set; } = GameArgs.RestartBotsOnError.GetValueOrDefault(0) != 0;

        /// <summary>
        /// Set by ReturnToHome; while true, OnDisconnected shows no dialog.
        /// </summary>
        [FastAccess(1)]
        public bool returningToHome = false;
        /// <summary>
        /// Set only around the disconnects made by the soft and hard restarts, and cleared again on
        /// both success and failure.
        /// </summary>
        [FastAccess(2)]
        private bool surpressDialogOnDisconnect = false;

        /// <summary>
        /// Each of these flags lets its kind of error show one dialog; OnStart clears them all.
        /// </summary>
        [FastAccess(3)]
        private bool OnDisconnectRaised = false;
        [FastAccess(4)]
        private bool OnConnectionErrorRaised = false;
        [FastAccess(5)]
        private bool OnOnlineErrorRaised = false;
        [FastAccess(6)]
        private bool OnSyncErrorRaised = false;
        [FastAccess(7)]
        private bool OnAuthErrorRaised = false;
        [FastAccess(8)]
        private bool OnUserBannedRaised = false;
        [FastAccess(9)]
        private bool OnUpgradeRequiredRaised = false;

        #endregion
        
        public GameClientComponent()
        {
            // Debug tools start hidden; ControlMessageReceived turns them on in the editor or when
            // the server allows cheats.
            DebugComponent.EnabledOnStart = false;
        }

        public override async Task Automatch(ClientLink link, System.Threading.CancellationToken ct)
        {
            // The matchmaking request goes over the current link's connection, not the connection
            // of the link passed in.
            if (CurrentClientLink.Connection == null)
            {
                throw new ConnectionException(string.Format("Cannot get room for client mode {0} because a valid connection is needed.", link.Settings.ClientMode), null);
            }

            // Only keys that have values are sent, e.g. no team room and an empty matcher give
            // "{}".
            var args = new Newtonsoft.Json.Linq.JObject();
            if (link.TeamRoom != null)
            {
                args["teamRoomId"] = link.TeamRoom.Id;
            }
            if (!string.IsNullOrEmpty(link.Settings.Matcher))
            {
                args["matcher"] = link.Settings.Matcher;
            }

            // The room found is stored on the link passed in.
            link.Room = await World.GetMatchmaking().Automatch(CurrentClientLink.Connection, args.ToString(), ct);

        }

        public override void OnStart()
        {
            // Cleared before base.OnStart so a restarted component can show each dialog again.
            OnDisconnectRaised = false;
            OnConnectionErrorRaised = false;
            OnOnlineErrorRaised = false;
            OnSyncErrorRaised = false;
            OnAuthErrorRaised = false;
            OnUserBannedRaised = false;
            OnUpgradeRequiredRaised = false;

            base.OnStart();
            // These subscriptions must stay matched with the removals in OnStop.
            World.GetSynchronization().SynchronizationException += Synchronization_SynchronizationException;
            World.GetAuthentication().OpenSessionFailed += Authentication_AuthenticationException;
            World.AddHandler<BannedFrom>(ClientLink.UserBanned, OnUserBanned);
            World.AddHandler<ClientLink.EventArgs>(ClientLink.UpgradeRequired, OnUpgradeRequired);
        }

        public override void OnStop()
        {
            base.OnStop();
            World.GetSynchronization().SynchronizationException -= Synchronization_SynchronizationException;
            World.GetAuthentication().OpenSessionFailed -= Authentication_AuthenticationException;
            World.RemoveHandler<BannedFrom>(ClientLink.UserBanned, OnUserBanned);
            World.RemoveHandler<ClientLink.EventArgs>(ClientLink.UpgradeRequired, OnUpgradeRequired);
        }

        public async Task SoftRestartGame()
        {
            try
            {
                // The "ts" link is kept and resumed; the game-server link is the first other link
                // that has a connection.
                ClientLink linkTS = Links.FirstOrDefault(x => x.Id == "ts");
                ClientLink linkGS = Links.FirstOrDefault(x => x.Id != "ts" && x.Connection != null);

                // Queued RPCs are processed before synchronization pauses, and it stays paused
                // until StartSynchronization at the end.
                World.GetSynchronization().ProcessQueuedRPC();
                World.GetSynchronization().Paused = true;

                // The game-server disconnect below is deliberate, so no dialog is shown until the
                // transaction server has resumed.
                surpressDialogOnDisconnect = true;

                linkGS?.Disconnect();

                await ResumeServer(linkTS, CancellationToken);
                surpressDialogOnDisconnect = false;

                // Turning each component off and on runs its disable and enable handling again
                // once the server has resumed.
                SWFComponent swf = World.GetGlobalComponent<SWFComponent>();
                if (swf != null)
                {
                    swf.Enabled = false;
                    swf.Enabled = true;
                }
                
                TORBELIX.MainMenu.CharacterCustomisationComponent characterCustomisation = World.Root.AllComponents.OfType<TORBELIX.MainMenu.CharacterCustomisationComponent>().FirstOrDefault();
                if (characterCustomisation != null)
                {
                    characterCustomisation.Enabled = false;
                    characterCustomisation.Enabled = true;
                }

                OnlineSetupComponent onlineSetup = World.Root.AllComponents.OfType<OnlineSetupComponent>().FirstOrDefault();
                if (onlineSetup != null)
                {
                    onlineSetup.Enabled = false;
                    onlineSetup.Enabled = true;
                }

                // Synchronization restarts only after the components above are reset.
                World.GetSynchronization().StartSynchronization(true);
            }
            catch (Exception e)
            {
                // Cleared before rethrowing so later, unplanned disconnects still show a dialog.
                surpressDialogOnDisconnect = false;
                throw;
            }
        }

        /// <summary>
        /// Leaves the match for home: the home level loads, and the server paused for the match
        /// resumes, with the profile as the match left it.
        /// </summary>
        public async Task ReturnToHome()
        {
            // Set before the level loads so disconnects during the load show no dialog.
            returningToHome = true;
            await World.LoadLevel(LevelArguments.FromFile("Levels/MainMenu/MainMenu.level"));
            // The server is resumed only after the home level has loaded.
            await ResumeServer(CurrentClientLink, CancellationToken);
        }

        public async Task DisconnectFromServersAsync()
        {
            // In bot mode each headless world is taken out of the application's list, then
            // disposed after a 100 ms wait; the list is copied first so removing from it is safe.
            if (World.GetClient().CurrentClientLink.Settings.ClientMode == ClientComponent.ClientMode.Bot)
            {
                foreach (var scene in GameApplication.Instance.Worlds.Where(X => X.Headless).ToArray())
                {
                    GameApplication.Instance.Worlds.Remove(scene);
                    await Task.Delay(100);
                    scene.Dispose();
                }
            }
            // A copy of Links is walked; each link is disconnected and its room cleared before the
            // socket is destroyed.
            foreach (var link in Links.ToArray())
            {
                Disconnect(link);
                link.Room = null;
            }
            DestroyEnetSocket();
        }

        public async Task HardRestartGame()
        {
            try
            {
                // Disconnects, waits 100 ms, loads the first level without cancellation, then
                // reconnects; the dialog is suppressed only during the disconnect.
                surpressDialogOnDisconnect = true;
                await DisconnectFromServersAsync();
                await Task.Delay(100);
                surpressDialogOnDisconnect = false;
                await World.LoadLevelFromIndex(0, default(System.Threading.CancellationToken));
                await Reconnect(CancellationToken);
            }
            catch (Exception e)
            {
                surpressDialogOnDisconnect = false;
                throw;
            }
        }

        /// <summary>
        /// Delay is in milliseconds and zero or less means none, e.g. (2000, false) waits two
        /// seconds and then does a soft restart.
        /// </summary>
        public async Task AttemptToRestartGame(int delay = 0, bool hardRestart = true)
        {
            if (delay > 0)
            {
                await Task.Delay(delay);
            }

            if (hardRestart)
            {
                await HardRestartGame();
            }
            else
            {
                await SoftRestartGame();
            }
        }

        protected override void OnDisconnected()
        {
            // The dialog shows only when not going home, not in a restart, and not already shown
            // since OnStart.
            if (!returningToHome && !surpressDialogOnDisconnect && !OnDisconnectRaised)
            {
                bool hasTSConnection = Links.Where(x => x.Id == "ts" && x.Connection != null).Any();
                bool hasGSConnection = Links.Where(x => x.Id == "gs" && x.Connection != null).Any();
                // The text names the game server while a "gs" link still has a connection, and the
                // transaction server otherwise.
                ErrorNotificationComponent.ShowErrorMessageBox(World, ErrorNotificationComponent.Error.DisconnectedFromServer, true, hasGSConnection ? "Disconnected from game server." : "Disconnected from transaction server.");
                OnDisconnectRaised = true;
            }
        }

        protected override void OnConnectionError(ClientLink link, Exception e)
        {
            // Same once-only pattern as the other error handlers; the exception message becomes
            // the dialog text.
            if (!OnConnectionErrorRaised)
            {
                ErrorNotificationComponent.ShowErrorMessageBox(World, ErrorNotificationComponent.Error.ConnectionError, true, e.Message);
                OnConnectionErrorRaised = true;
            }
        }

        protected override void OnOnlineError(Exception e, ClientLink link)
        {
            if (!OnOnlineErrorRaised)
            {
                ErrorNotificationComponent.ShowErrorMessageBox(World, ErrorNotificationComponent.Error.OnlineError, true, e.Message);
                OnOnlineErrorRaised = true;
            }
        }

        protected override void ControlMessageReceived(object sender, Newtonsoft.Json.Linq.JObject message, Connection.MessageType messageType, string requestName)
        {
            // Base handling runs first; only the version-authentication request is then read for
            // feature switches.
            base.ControlMessageReceived(sender, message, messageType, requestName);
            if (messageType == Connection.MessageType.OnRequest && requestName.Equals(Connection.RequestName.VersionAuthentication.ToString()))
            {
                if (message.SafeGetBool("EnableCrashlytics"))
                {
                    GameTrackingComponent.StartCrashlytics();
                }

                var ddnaEnv = message.SafeGetString("DDNA");
                // DDNA starts only for "dev" or "live"; any other value is ignored.
                if (!string.IsNullOrEmpty(ddnaEnv) && ("dev".Equals(ddnaEnv) || "live".Equals(ddnaEnv)))
                {
                    World?.GetGlobalComponent<Components.Tracking.GameDDNAComponent>()?.Start(ddnaEnv);
                }

                if (message.SafeGetBool("AppsFlyer"))
                {
                    GenericTrackingProvider.EnableTrackingProvider("appsflyer", true);
                }

                // Cheats are allowed in the editor whatever the server sends; elsewhere the
                // CheatMenu flag decides.
                bool allowCheats = PlatformInfo.CurrentPlatform == PlatformInfo.PlatformType.Editor || message.SafeGetBool("CheatMenu");
                // The static flags cover components created later, while the group loops below
                // switch the ones that already exist.
                DebugComponent.EnabledOnStart = allowCheats;
                HomeCheatComponent.EnabledOnStart = allowCheats; 
                CheatComponent.EnabledOnStart = allowCheats;

                World?.GetGroup<DebugComponent>().Components.ForEach(component => component.Enabled = allowCheats);
                World?.GetGroup<HomeCheatComponent>().Components.ForEach(component => component.Enabled = allowCheats);
                World?.GetGroup<CheatComponent>().Components.ForEach(component => component.Enabled = allowCheats);

                // An empty or missing URL leaves the browser's current setting unchanged.
                string url = message.SafeGetString("SurveyMonkeyUrl", "");
                if (!string.IsNullOrEmpty(url))
                {
                    World?.GetGameBrowser()?.SetSurveyMonkeyUrl(url);
                }

                url = message.SafeGetString("DiscordUrl", "");
                if (!string.IsNullOrEmpty(url))
                {
                    World?.GetGameBrowser()?.SetDiscordUrl(url);
                }

                // Unlike the URLs, this is assigned on every such request.
                HomeMenu.ShowForumButton = message.SafeGetBool("ForumButton");
            }
        }

        /// <summary>
        /// Synchronization failures get one dialog until the next OnStart.
        /// </summary>
        private void Synchronization_SynchronizationException(Exception e)
        {
            if (!OnSyncErrorRaised)
            {
                ErrorNotificationComponent.ShowErrorMessageBox(World, ErrorNotificationComponent.Error.SynchronizationError, true, e.Message);
                OnSyncErrorRaised = true;
            }
        }

        /// <summary>
        /// Failed session opens get one dialog until the next OnStart.
        /// </summary>
        private void Authentication_AuthenticationException(object sender, Exception e)
        {
            if (!OnAuthErrorRaised)
            {
                ErrorNotificationComponent.ShowErrorMessageBox(World, ErrorNotificationComponent.Error.AuthenticationError, true, e.Message);
                OnAuthErrorRaised = true;
            }
        }

        /// <summary>
        /// A ban shows one dialog with no message text until the next OnStart.
        /// </summary>
        private void OnUserBanned(object sender, BannedFrom e)
        {
            if (!OnUserBannedRaised)
            {
                ErrorNotificationComponent.ShowErrorMessageBox(World, ErrorNotificationComponent.Error.UserBanned, true);
                OnUserBannedRaised = true;
            }
        }

        /// <summary>
        /// An upgrade request shows one dialog with no message text until the next OnStart.
        /// </summary>
        private void OnUpgradeRequired(object sender, EventArgs e)
        {
            if (!OnUpgradeRequiredRaised)
            {
                ErrorNotificationComponent.ShowErrorMessageBox(World, ErrorNotificationComponent.Error.UpgradeRequired, true);
                OnUpgradeRequiredRaised = true;
            }
        }
    }
}
