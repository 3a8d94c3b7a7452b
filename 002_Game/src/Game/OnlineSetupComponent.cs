/*
 * Drives the main menu's play choices: hosting, joining a discovered room or the "Online"
 * automatch entry, and starting single player. OnStart subscribes to the main-menu bridge events.
 * Entering the join screen enables the global P2P discovery component, and OnUpdate filters its
 * room list every frame and pushes the host names back to the menu. A host or join marks spectator
 * mode through a persistent game object, starts the connection without awaiting it, sets
 * connectActionSelected so later requests are ignored, and shows the loading screen. Bot runs take
 * a host name from the arguments and join it once discovery finds it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

using Ixtarex.Engine;
using Ixtarex.Engine.Collections;
using Ixtarex.Util;

namespace Game
{
    [Component("Util/OnlineSetup", true)]
    public class OnlineSetupComponent : Component
    {
        public const string SpectatorModeGameObjectName = "Spectator Mode Enabled";
        public const string OnlineHostName = "Online";

        public bool IsPlaytestBuild { get; set; } = false;

        [AllowNull(false)]
        [AllowEmpty(false)]
        public List<string> PlaytestHosts { get; set; } = new List<string>();

        /// <summary>
        /// Last room chosen for joining; its link is removed from the client before another room is
        /// joined.
        /// </summary>
        P2PRoom room = null;
        UserInterface.MainBridgeComponent mainMenu = null;
        P2PClientComponent gameDiscovery = null;
        bool isBot = false;
        string botHost = null;
        /// <summary>
        /// Set once a connection has been started, which makes further host and join requests
        /// no-ops until OnStart clears it again.
        /// </summary>
        bool connectActionSelected = false;

        public static void LoadServerCredentials()
        {
            string bridges = "ServerInfos.json";
            if (GlfStream.Exists(bridges))
            {
                var json = Json.LoadObject(AssetStream.ReadAllText(bridges));

                GameApplication.Arguments args = GameApplication.Instance.Args;

                // Both values are filled from the file only when neither was supplied. If either
                // one came from the arguments, both are left alone.
                if (args.SuperCredential == null && args.SuperPassword == null)
                {
                    args.SuperCredential = json.SafeGetString("SuperCredential");
                    args.SuperPassword = json.SafeGetString("SuperPassword");
                }
            }
        }

        public override void OnStart()
        {
            var client = World.GetClient() as GameClientComponent;

            if (client != null)
            {
                client.returningToHome = false;
            }

            connectActionSelected = false;
            mainMenu = SharedComponents.UserInterface.BridgeComponent.GetBridge<UserInterface.MainBridgeComponent>(this);

            if (mainMenu != null)
            {
                mainMenu.StartGameRequested += MainMenu_StartGame;
                mainMenu.JoinGameRequested += MainMenu_JoinGame;
                mainMenu.HostedGamesRequested += MainMenu_JoinEntered;
                mainMenu.StopHostedGamesUpdateRequested += MainMenu_JoinCanceled;
            }

            // Bot mode enables discovery at once, and OnUpdate then joins botHost as soon as a
            // room with that host appears.
            if (!string.IsNullOrEmpty(GameApplication.Instance.Args.BotHostName))
            {
                MainMenu_JoinEntered();
                isBot = true;
                botHost = GameApplication.Instance.Args.BotHostName;
            }
        }

        public override void OnStop()
        {
            if (mainMenu != null)
            {
                mainMenu.StartGameRequested -= MainMenu_StartGame;
                mainMenu.JoinGameRequested -= MainMenu_JoinGame;
                mainMenu.HostedGamesRequested -= MainMenu_JoinEntered;
                mainMenu.StopHostedGamesUpdateRequested -= MainMenu_JoinCanceled;
            }
        }
        public override void OnUpdate()
        {
            if (World.IsServer == false && gameDiscovery != null && gameDiscovery.Enabled)
            {
                // Keeps rooms whose host's membership in PlaytestHosts equals IsPlaytestBuild. For
                // example, with PlaytestHosts ["A"] and rooms A and B, a playtest build gets [A]
                // and any other build gets [B] plus Online.
                List<string> hostNames = gameDiscovery.Rooms.Where(x => PlaytestHosts.Contains(x.Host) == IsPlaytestBuild).Select(x => x.Host).ToList();

                if(IsPlaytestBuild)
                {
                    // If a playtest build finds no playtest host, it falls back to every
                    // discovered room.
                    if(!hostNames.Any())
                    {
                        hostNames = gameDiscovery.Rooms.Select(x => x.Host).ToList();
                    }
                }

                if(!IsPlaytestBuild)
                {
                    // Non-playtest builds always offer the Online automatch entry as the last
                    // name.
                    hostNames.Add(OnlineHostName);
                }

                // A successful join disables discovery, so this block stops running after the
                // join.
                if (isBot && hostNames.Contains(botHost))
                {
                    MainMenu_JoinGame(botHost, false);
                }

                mainMenu?.ProvideHostedGames(hostNames);
            }
        }

        private void MainMenu_OptionallySetupSpectator(bool spectator)
        {
            // The presence of this root object marks spectator mode. KeepOnLoad carries it across
            // level loads and CanSave false keeps it out of saves. When not spectating, an
            // existing object is not deleted; it is just no longer kept on load.
            var spectatorGameObject = World.Root.GetChildByName(SpectatorModeGameObjectName);
            if (spectator)
            {
                if (spectatorGameObject == null)
                {
                    spectatorGameObject = World.Root.AddGameObject(null, SpectatorModeGameObjectName);
                }
                spectatorGameObject.CanSave = false;
                spectatorGameObject.KeepOnLoad = true;
            }
            else
            {
                if (spectatorGameObject != null)
                {
                    spectatorGameObject.KeepOnLoad = false;
                }
            }
        }

        private void MainMenu_JoinGame(string id, bool spectator)
        {
            if (!connectActionSelected)
            {
                MainMenu_OptionallySetupSpectator(spectator);

                // Online reuses the quickMatch link, switched to Automatch with the matchmaking
                // automatcher. If that link is absent, nothing connects and connectActionSelected
                // stays false.
                if (id == OnlineHostName)
                {
                    var link = World.GetClient().Links.FirstOrDefault(x => x.Id == "quickMatch");
                    if (link != null)
                    {
                        link.Settings.ClientMode = ClientComponent.ClientMode.Automatch;
                        link.Settings.Matcher = World.GetMatchmaking().Automatcher;

                        World.GetClient().Connect(link, CancellationToken).FireAndForgetTask();

                        connectActionSelected = true;
                        MainMenu_JoinCanceled();
                        mainMenu.ShowLoadingScreen(UserInterface.BridgeTypes.LoadingScreenType.OnlineConnecting);
                    }
                }
                else
                {
                    // Drops the link left by a previously chosen room before the new room is
                    // looked up.
                    if(room != null)
                    {
                        var existant = World.GetClient().Links.FirstOrDefault(x => x.Id == room.Host);
                        if(existant != null)
                        {
                            World.GetClient().Links.Remove(existant);
                        }
                    }

                    // If no discovered room has this host, room becomes null and nothing connects.
                    room = gameDiscovery.Rooms.FirstOrDefault(x => x.Host == id);

                    if(room != null)
                    {
                        // A stale link with the host's id is removed first. The code then relies
                        // on room.Connect having added a link whose Id is the host name, which it
                        // looks up below.
                        var existant = World.GetClient().Links.FirstOrDefault(x => x.Id == room.Host);
                        if (existant != null)
                        {
                            World.GetClient().Links.Remove(existant);
                        }
                        room.Connect();

                        existant = World.GetClient().Links.FirstOrDefault(x => x.Id == room.Host);

                        // Copies ping and timeout settings from the quickMatch link so a room link
                        // uses the same timing values.
                        var original = World.GetClient().Links.FirstOrDefault(x => x.Id == "quickMatch");
                        existant.Settings.PingMaxRetries = original.Settings.PingMaxRetries;
                        existant.Settings.PingRecurringDelay = original.Settings.PingRecurringDelay;
                        existant.Settings.PingSlowFrameThresholdMilliseconds = original.Settings.PingSlowFrameThresholdMilliseconds;
                        existant.Settings.ChannelFallbackTimeout = original.Settings.ChannelFallbackTimeout;
                        existant.Settings.CustomControlRequestTimeout = original.Settings.CustomControlRequestTimeout;
                        existant.Settings.DefaultControlRequestTimeout = original.Settings.DefaultControlRequestTimeout;

                        World.GetClient().Connect(existant, CancellationToken).FireAndForgetTask();

                        connectActionSelected = true;
                        MainMenu_JoinCanceled();
                        mainMenu.ShowLoadingScreen(UserInterface.BridgeTypes.LoadingScreenType.OnlineConnecting);
                    }
                }
            }
        }

        private void MainMenu_JoinEntered()
        {
            gameDiscovery = World.GetGlobalComponent<P2PClientComponent>();
            if (gameDiscovery != null)
            {
                gameDiscovery.Enabled = true;
            }
        }

        private void MainMenu_JoinCanceled()
        {
            if (gameDiscovery != null)
            {
                gameDiscovery.Enabled = false;
            }
        }

        /// <summary>
        /// LanJoin goes through the Online entry, so it automatches on quickMatch. SinglePlayer
        /// pauses the server on the current link before awaiting the load of the world level.
        /// </summary>
        private async void MainMenu_StartGame(UserInterface.BridgeTypes.PlayMode mode, bool spectator)
        {
            switch (mode)
            {
                case UserInterface.BridgeTypes.PlayMode.Host:
                    MainMenu_HostGame(spectator);
                    break;
                case UserInterface.BridgeTypes.PlayMode.LanJoin:
                    MainMenu_JoinGame(OnlineHostName, spectator);
                    break;
                case UserInterface.BridgeTypes.PlayMode.SinglePlayer:
                    LevelArguments parameters = new LevelArguments();
                    var client = World.GetClient() as GameClientComponent;


                    parameters = LevelArguments.FromFile("Levels/World/World.level");
                    
                    await client.PauseServer(client.CurrentClientLink);

                    await World.LoadLevel(parameters);

                    break;
                default:
                    break;
            }
        }

        private void MainMenu_HostGame(bool spectator)
        {
            if (!connectActionSelected)
            {
                MainMenu_OptionallySetupSpectator(spectator);

                // P2P is allowed before the quickMatch link connects in Host mode with
                // CancellationToken.None, unlike joins, which pass the component's token. The
                // loading screen is shown even when the quickMatch link is missing.
                GameApplication.Instance.Args.AllowP2P = true;

                var link = World.GetClient().Links.FirstOrDefault(x => x.Id == "quickMatch");
                if (link != null)
                {
                    link.Settings.ClientMode = ClientComponent.ClientMode.Host;
                    World.GetClient().Connect(link, CancellationToken.None).FireAndForgetTask();

                    connectActionSelected = true;
                }

                mainMenu.ShowLoadingScreen(UserInterface.BridgeTypes.LoadingScreenType.OnlineConnecting);
            }
        }
    }
}
