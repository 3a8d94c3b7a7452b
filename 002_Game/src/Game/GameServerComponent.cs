/*
 * Runs the game's multiplayer server hooks on top of the engine's ServerComponent and ties player
 * profiles to connection life. A handshake loads the profile, copies config flags into the reply
 * and turns autosave on. Pause saves the profile and turns autosave off; resume reloads it and
 * turns autosave back on. Close clears the profile's current room and saves it. When the last
 * connection leaves, a delayed teardown removes and disposes the world unless a new connection
 * cancels it first through the shared destroyEmptyWorldCancellationTokenSource field.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using Ixtarex.Engine;
using Newtonsoft.Json.Linq;
using System.Threading;
using Ixtarex.Util;
using System.Threading.Tasks;
using System.Net;
using Ixtarex.Aspects;
using Ixtarex.OnlinePlatform;

namespace Game
{
    [Component("Game Specific/Multiplayer/Server Component")]
    public class GameServerComponent : ServerComponent
    {
        public bool IsTS => ServerComponentExtension.IsTS(this);
        public bool IsGS => ServerComponentExtension.IsGS(this);
        /// <summary>
        /// False whenever Room is null or lacks the "privateMatch" attribute; the attribute is read
        /// only once HasAttribute has returned true.
        /// </summary>
        public bool IsPrivateMatch => Convert.ToBoolean(this.Room?.HasAttribute("privateMatch") == true ? this.Room?.GetAttribute<bool>("privateMatch") : false);

        /// <summary>
        /// Grace period used by OnEmptyConnections; with the default of 10 the empty world is torn
        /// down 10 seconds after the last connection goes.
        /// </summary>
        public int CloseSessionTimeoutSec { get; set; } = 10;

        /// <summary>
        /// Raised from ResumeServer only when the request's "IsPractice" flag is false or missing.
        /// </summary>
        public event EventHandler ResumeNoPractice;

        /// <summary>
        /// Holds the linked source of the teardown delay that is currently pending, or null when
        /// none is; OnConnectionAdded cancels through it and DestroyEmptyWorldAfterDelay resets it
        /// to null when it ends.
        /// </summary>
        private CancellationTokenSource destroyEmptyWorldCancellationTokenSource = null;
        /// <summary>
        /// Keyed by credential; TryCancelCloseSession takes an entry out before cancelling it, so
        /// each source is cancelled and disposed at most once.
        /// </summary>
        private ConcurrentDictionary<Credential, CancellationTokenSource> cancelOnHandshakeTokenSources = new ConcurrentDictionary<Credential, CancellationTokenSource>();

        public void UpdateRoomInfo(Dictionary<string, object> roomInfo)
        {
            // With no room nothing is updated, either locally or remotely.
            if (this.Room != null)
            {
                this.Room.Update(roomInfo);
                // The local room copy is already changed on the line above; the remote update runs
                // without being awaited, so this method returns before it completes.
                UpdateRoom(roomInfo, this.CancellationToken).FireAndForget();
            }
        }

        public override void OnStart()
        {
            // Assigned before base.OnStart runs.
            Connection.MaxEnetConnections = 60u;
            base.OnStart();

            ProfileManagerComponent profileManager = this.World.GetProfileManager() as ProfileManagerComponent;
            if (profileManager != null)
            {
                // OnStop removes this same handler, so each start/stop pair leaves no subscription
                // behind.
                profileManager.LoadProfileRequestedEvent += OnLoadProfileRequested;
            }
        }

        public override void OnStop()
        {
            base.OnStop();

            ProfileManagerComponent profileManager = this.World.GetProfileManager() as ProfileManagerComponent;
            if (profileManager != null)
            {
                profileManager.LoadProfileRequestedEvent -= OnLoadProfileRequested;
            }
        }

        protected override async Task<bool> ResumeServer(Connection connection, JObject request, JObject reply, CancellationToken ct)
        {
            // For IsGS servers, resume is refused before any profile is touched.
            if (IsGS)
                return false;

            PlayerProfileComponent profile = World.GetProfileComponent(connection.FedId);

            // set profile to have autosave.
            if (profile == null)
                return false;

            // Autosave is turned on before the reload, undoing the switch-off done in
            // DoPauseServer.
            profile.AutoSave = true;

            await profile.ReloadProfileAsync(ct);
            ct.ThrowIfCancellationRequested();

            if (!request.SafeGetBool("IsPractice", false))
            {
                ResumeNoPractice?.Invoke(this, new EventArgs());
            }

            return await base.ResumeServer(connection, request, reply, ct);
        }

        protected override async Task<bool> DoPauseServer(Connection connection, JObject request, JObject reply, CancellationToken ct)
        {
            if (IsGS)
                return false;

            // The profile is saved while autosave is still on; only after the save succeeds is
            // autosave switched off, and a cancelled save leaves it on.
            await SaveProfile(connection, ct);
            ct.ThrowIfCancellationRequested();

            PlayerProfileComponent profile = this.World.GetProfileComponent(connection.FedId);
            profile.AutoSave = false;

            return await base.DoPauseServer(connection, request, reply, ct);
        }

        protected override async Task<bool> CloseConnection(Connection connection, JObject request, JObject reply, CancellationToken ct)
        {
            PlayerProfileComponent profile = this.World.GetProfileComponent(connection.FedId);

            if (profile != null)
            {
                // The current room is cleared before the save below, so the saved profile holds no
                // room.
                profile.ResetCurrentRoom();
            }

            await SaveProfile(connection, ct);
            ct.ThrowIfCancellationRequested();

            return await base.CloseConnection(connection, request, reply, ct);
        }

        protected override void OnEmptyConnections()
        {
            using (GameApplication.Instance.Context.Scope())
            {
                // The engine context scope is entered around the fire-and-forget call, so the
                // teardown task starts inside that scope.
                DestroyEmptyWorldAfterDelay(TimeSpan.FromSeconds(CloseSessionTimeoutSec), CancellationToken).FireAndForget();
            }
        }

        protected override void OnConnectionAdded(Connection connection)
        {
            base.OnConnectionAdded(connection);
            // Stops a pending empty-world teardown, so a player who rejoins within
            // CloseSessionTimeoutSec keeps the world alive.
            this.destroyEmptyWorldCancellationTokenSource?.Cancel();
            connection.RegisterControlMessageDelegate(Connection.RequestName.Handshake, Handshake);
            connection.RegisterControlMessagePostProcessorDelegate(Connection.RequestName.Error, ServerErrorPostProcess);
            connection.DataReceived += Connection_DataReceived;
        }

        protected override async Task<bool> Automatch(Connection connection, JObject args, JObject reply, CancellationToken ct)
        {
            try
            {
                // The client's arguments are handed to matchmaking as JSON text.
                Room room = await World.GetMatchmaking().DoAutomatch(connection.Session, args.ToString(), ct);
                ct.ThrowIfCancellationRequested();
                reply["room"] = room.ToJObject();
                return true;
            }
            catch (OperationCanceledException)
            {
                // A cancelled or failed automatch returns false and leaves "room" unset in the
                // reply.
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }

        private void OnLoadProfileRequested(object sender, LoadProfileRequestedEventArgs e)
        {
            // On a load request for a federated id, the profile object already in this world for
            // that id is destroyed, if there is one.
            GameObject profileGo = World.GetProfileGameObject(e.FedId);
            if (profileGo != null)
            {
                profileGo.Destroy();
            }
        }

        private async Task SaveProfile(Connection connection, CancellationToken ct)
        {
            PlayerProfileComponent profile = World.GetProfileComponent(connection.FedId);
            if (profile != null)
            {
                await profile.SaveProfile(ct, false);
                ct.ThrowIfCancellationRequested();
            }
        }

        private async Task DestroyEmptyWorldAfterDelay(TimeSpan delay, CancellationToken ct)
        {
            try
            {
                // The linked source is stored in the field so that OnConnectionAdded can cancel
                // it; cancelling the outer token also cancels it.
                using (this.destroyEmptyWorldCancellationTokenSource = CancellationTokenSource.CreateLinkedTokenSource(ct))
                {
                    // If cancelled, Task.Delay throws, so none of the teardown below runs and the
                    // finally block still clears the field.
                    await Task.Delay(delay, destroyEmptyWorldCancellationTokenSource.Token);
                    if (this.destroyEmptyWorldCancellationTokenSource?.IsCancellationRequested == false)
                    {
                        World.GetApplicationSystem<ServerManager>().RemoveSlotInfo(World);
                        GameApplication.Instance.Worlds.Remove(World);
                        // A short pause comes between taking the world out of the application's
                        // list and disposing it.
                        await Task.Delay(100);
                        World.Dispose();

                        // Client links whose embedded room points at this disposed world are
                        // disconnected and cleared.
                        var links = GameApplication.Instance.World.GetClient()?.Links.FindAll(x => (x.Room as EmbeddedRoom)?.ServerScene == this.World);
                        if (links != null)
                        {
                            foreach (var link in links)
                            {
                                link.Disconnect();
                                link.Room = null;
                            }
                        }

                        if (GameApplication.Instance.Args.Server && GameApplication.Instance.Args.AllowP2P)
                        {
                            // A process started with both the server and AllowP2P arguments exits
                            // once its world is gone.
                            System.Environment.Exit(0);
                        }
                    }
                }
            }
            finally
            {
                this.destroyEmptyWorldCancellationTokenSource = null;
            }
        }

        private void Connection_DataReceived(object sender, Connection.DataReceivedEventArgs e)
        {
        }

        private bool TryCancelCloseSession(Credential fedId)
        {
            CancellationTokenSource cts;
            if (cancelOnHandshakeTokenSources.TryRemove(fedId, out cts))
            {
                // The source is cancelled and disposed through the shared helper, which takes it
                // by ref.
                MoreAsync.CancelAndDispose(ref cts);

                return true;
            }

            return false;
        }

        private Task<bool> ServerErrorPostProcess(Connection connection, JObject message, CancellationToken ct)
        {
            PlayerProfileComponent playerProfile = this.World.GetProfileComponent(connection.FedId);

            // Only error messages with a non-empty stack trace are rewritten; any others pass
            // through unchanged.
            if(!string.IsNullOrEmpty(message.SafeGetString("stackTrace", "")))
            { 
                Type exceptionType = MoreReflection.GetType(message.SafeGetString("exceptionType", ""));
                bool isDeveloper = playerProfile != null ? playerProfile.IsDeveloper : false;
                bool isConnectionException = typeof(MultipleConnectionException).IsAssignableFrom(exceptionType);

                // Non-developers get the stack trace blanked. For developers the original message
                // is copied into "debugInfo" here, before the line below replaces it with a
                // localization key.
                if(!isDeveloper)
                { 
                    message["stackTrace"] = string.Empty;
                }else
                {
                    message["debugInfo"] = message["message"];
                }

                // If exceptionType names a MultipleConnectionException or a subtype, the
                // disconnect keys are sent and showErrorToClient is true. Any other type, or one
                // that cannot be resolved, gets the generic keys and false.
                message["message"] = isConnectionException ? "Prog.DisconnectErrorMsg" : "Prog.UnknownException";
                message["title"] = isConnectionException ? "Prog.DisconnectErrorTitle" : "menu.ErrorMsg";
                message["showErrorToClient"] = isConnectionException;
            }

            return Task.FromResult(true);
        }

        private async Task RegisterUser(Connection connection, PlayerProfileComponent profile, CancellationToken ct)
        {
            try
            {
                Session session = connection.Session;

                // The standard profile is read from the session's storage service; it supplies the
                // client, locale, spend and playtime fields below.
                var standardProfile = await session?.GetService<StorageService>()?.GetProfile()?.GetStandardProfile(ct);
                ct.ThrowIfCancellationRequested();

                Dictionary<string, object> args = new Dictionary<string, object> ()
                    {
                        { "fed_id", connection.FedId },
                        { "cred", connection.Credential },
                        { "clientid", standardProfile.CurrentClientId },
                        { "datacenter", session.Federation.DatacenterName },
                        { "is_dev", profile.IsValidDeveloper },
                        { "language", standardProfile.Language },
                        { "country", standardProfile.Country },
                        { "creation_date", standardProfile.Created.ToISO8601() },
                        { "level", profile.Level },
                        { "spent", standardProfile.TotalSpent },
                        { "last_played", standardProfile.LastSession.ToISO8601() },
                        { "total_playtime", standardProfile.TotalPlaytime.ToString() },
                        { "last_purchase", standardProfile.TotalSpent != 0 ? standardProfile.LastPurchase.ToISO8601() : null }
                    };
                ct.ThrowIfCancellationRequested();
            }
            catch (OperationCanceledException) { }
            catch (Exception) { }
        }

        private async Task<bool> Handshake(Connection connection, JObject request, JObject reply, CancellationToken ct)
        {
            ProfileManagerComponent profileManager = this.World.GetProfileManager() as ProfileManagerComponent;
            // The profile is loaded first; the reply's config fields are filled whether or not it
            // loads.
            GameObject profileGameObject = await profileManager?.LoadPlayerProfile(connection.Session, ct);
            ct.ThrowIfCancellationRequested();

            bool allowCheats = false;

            try
            {
                JToken result = await CrmSection.GetCrmConfig(connection.Session, "game.LiveOpsParams", ct);
                ct.ThrowIfCancellationRequested();

                // If the CRM value is not a JSON object, none of the config keys are written to
                // the reply.
                if (result.Type == JTokenType.Object)
                {
                    string url = result.SafeGetString("SurveyMonkeyUrl");
                    // Each of the three URL keys is copied only when non-empty, so clients see
                    // missing keys rather than empty strings.
                    if (!string.IsNullOrEmpty(url))
                    {
                        reply["SurveyMonkeyUrl"] = url;
                    }

                    url = result.SafeGetString("DiscordUrl");
                    if (!string.IsNullOrEmpty(url))
                    {
                        reply["DiscordUrl"] = url;
                    }

                    url = result.SafeGetString("ForumUrl");
                    if (!string.IsNullOrEmpty(url))
                    {
                        reply["ForumUrl"] = url;
                    }

                    allowCheats = result.SafeGetBool("CheatMenu");
                    reply["CheatMenu"] = allowCheats;

                    reply["DDNA"] = result.SafeGetString("DDNA");
                    reply["AppsFlyer"] = result.SafeGetBool("AppsFlyer");
                    reply["ForumButton"] = result.SafeGetBool("ForumButton");
                }
            }
            catch
            {
                // Any failure while fetching or reading the CRM config falls back to fixed
                // defaults, and cheats stay off.
                reply["CheatMenu"] = false;
                reply["DDNA"] = "off";
                reply["AppsFlyer"] = false;
                reply["ForumButton"] = true;
            }

            if (profileGameObject != null)
            {
                TORBELIXPlayerProfileComponent playerProfile = profileGameObject.GetComponent<TORBELIXPlayerProfileComponent>();
                // The cheat flag applied to the profile is the same value sent to the client,
                // which is false unless the CRM config enabled it.
                playerProfile.AllowCheats = allowCheats;
                playerProfile.AutoSave = true;

                IPAddress ip = ((connection.ControlChannel.Socket as ITcpSocket)?.RemoteEndPoint as IPEndPoint)?.Address;

                // Validated developers skip WaitForCRM.
                if (!playerProfile.IsValidDeveloper)
                {
                    await WaitForCRM(ct);
                    ct.ThrowIfCancellationRequested();
                }

                if (this.IsTS)
                {
                    // Registration runs in the background only on IsTS servers, so the handshake
                    // reply does not wait for it.
                    RegisterUser(connection, playerProfile, ct).FireAndForget();
                }

                reply["FinishedTutorial"] = playerProfile.FinishedTutorial;
                reply["IsDevelopper"] = playerProfile.IsValidDeveloper;

                // A room lookup happens only when an IsTS server sees a profile whose current
                // server type is "gs" and which has a room id.
                if (this.IsTS && playerProfile.CurrentServerType == "gs")
                {
                    if (!String.IsNullOrEmpty(playerProfile.CurrentServerType) && !String.IsNullOrEmpty(playerProfile.CurrentRoomId))
                    {
                        Room room = await FindRoom(playerProfile.CurrentServerType, playerProfile.CurrentRoomId, ct);
                        ct.ThrowIfCancellationRequested();
                        room = await GetRoomInfo(room, ct);
                        ct.ThrowIfCancellationRequested();
                    }
                }
            }

            // The handshake counts as successful only when a profile object was loaded.
            return profileGameObject != null;
        }


        private async Task WaitForCRM(CancellationToken ct)
        {
            // Waits a single millisecond and then returns; the token is not passed to the delay.
            await Task.Delay(1);
        }
    }
}
