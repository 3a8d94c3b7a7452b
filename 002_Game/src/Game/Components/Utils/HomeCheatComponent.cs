using System;
using System.Linq;
using System.Threading;
using Ixtarex.Algorithm;
using Ixtarex.Casper;
using Ixtarex.Casper.Reflection;
using Ixtarex.Casper.Utility;
using Ixtarex.Collections;
using Ixtarex.DeltaDNA;
using Ixtarex.Engine;
using static Ixtarex.Engine.InputManager;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.OnlinePlatform;
using Ixtarex.OnlinePlatform.Collections;
using Ixtarex.OnlinePlatform.Common;
using Ixtarex.OnlinePlatform.Common.Mirror;
using Ixtarex.OnlinePlatform.Common.Player;
using Ixtarex.OnlinePlatform.Friends;
using Ixtarex.OnlinePlatform.Player;
using Ixtarex.OnlinePlatform.Utils;
using Ixtarex.Templates;
using Ixtarex.Util;
using Ixtarex.Aspects;
using SharedComponents.UserInterface;
using TORBELIX.MainMenu;
using SharedComponents.UserInterface.Diagnostics;
using SharedComponents.UserInterface.Diagnostics.Stats;
using SharedComponents.UserInterface.Diagnostics.VirtualController;
using UserInterface;
using Ixtarex.Casper.Impl;
using Ixtarex.Components.Utils;
using Newtonsoft.Json;
using SharedComponents.UserInterface.Diagnostics.WorldExplorer;
using UserInterface.Debug.GamesList;
using UserInterface.BridgeTypes;

namespace Game.Components.Utils
{
    /// <summary>Component handling cheat commands.</summary>
    [Component("Debug/Cheats")]
    public class HomeCheatComponent : Component, IFastAccess
    {
        public static bool EnabledOnStart { get; set; } = true;

        private SWFComponent _swfComponent;
        private MainBridgeComponent _bridge;
        private GameNotificationComponent _gameNotifs;
        private AudioControlComponent _audioController;

        public enum Role
        {
            Combatant = 0,
            Spectator = 1
        }


        #region Commands
        [Inspectable(category = "INFO")]
        public void ToggleStatsVisibility()
        {
            if (AreCheatsAllowed(ClientCredential))
            {
                if (Stats.Instance.Parent != null)
                {
                    Stats.RemoveFrom(_swfComponent);
                }
                else if (_swfComponent != null)
                {
                    Stats.AddTo(_swfComponent, Stats.Position.TopLeft);
                }
            }
        }

        [Inspectable(category = "INFO")]
        public void ToggleStatsCategory()
        {
            if (AreCheatsAllowed(ClientCredential))
            {
                Stats.Instance.ToggleCategory();
            }
        }

        // Will add a battle reward chest
        [Inspectable(category = "CHEAT")]
        [Verb]
        public void GetFreeChest() { GetFreeChest(ClientCredential); }
        [RemoteClientServer]
        public void GetFreeChest(Credential credential)
        {
            if (AreCheatsAllowed(credential))
            {
                if (this.RemoteCall(true, nameof(GetFreeChest)).InvokeAndIsRemoteEnd(credential))
                {
                    CharacterCustomisationComponent characterCustomisation = World.Root.AllComponents.OfType<CharacterCustomisationComponent>().FirstOrDefault();
                    TORBELIXPlayerProfileComponent profile = characterCustomisation?.Profile;
                    if (profile is null) return;

                    //test by adding a chest
                    profile.AddBattleRewardChest("RCB1");
                    MoreAsync.FireAndForgetTask(profile.SaveProfile(CancellationToken));
                    profile.Sync();
                    characterCustomisation.RefreshFromProfileChange();
                }
                else
                {
                    _bridge.StartUpConfigProvided += RequestChests;
                }
            }
        }

        [Inspectable(category = "CHEAT")]
        [Verb]
        public void Get1000HardCurrency() { GetFreeCoins(ClientCredential, 1000, 0, 0, 0); }

        [Inspectable(category = "CHEAT")]
        [Verb]
        public void Get1000SoftCurrency() { GetFreeCoins(ClientCredential, 0, 1000, 0, 0); }

        // Will add free hard and soft currency
        [RemoteClientServer]
        public void GetFreeCoins(Credential credential, int hardCurrency, int softCurrency, int combatCurrency, int sponsorCurrency)
        {
            if (AreCheatsAllowed(credential))
            {
                if (!this.RemoteCall(true, nameof(GetFreeCoins)).InvokeAndIsRemoteEnd(credential, hardCurrency, softCurrency, combatCurrency, sponsorCurrency)) return;

                CharacterCustomisationComponent characterCustomisation = World.Root.AllComponents.OfType<CharacterCustomisationComponent>().FirstOrDefault();
                TORBELIXPlayerProfileComponent profile = characterCustomisation?.Profile;
                if (profile is null) return;

                profile.AddCurrency("cash", hardCurrency, (RewardItem.TrackingSource)GameTrackingComponent.IncomeSource.FREE_CASH, CurrencyPaymentType.FREE);
                profile.AddCurrency("coin", softCurrency, (RewardItem.TrackingSource)GameTrackingComponent.IncomeSource.FREE_CASH, CurrencyPaymentType.FREE);
                profile.AddCurrency("CombatToken", combatCurrency, (RewardItem.TrackingSource)GameTrackingComponent.IncomeSource.FREE_CASH, CurrencyPaymentType.FREE);
                profile.AddCurrency("SponsorToken", sponsorCurrency, (RewardItem.TrackingSource)GameTrackingComponent.IncomeSource.FREE_CASH, CurrencyPaymentType.FREE);
                MoreAsync.FireAndForgetTask(profile.SaveProfile(CancellationToken));
                profile.Sync();
                characterCustomisation.RefreshFromProfileChange();
            }
        }

        // Will skip one day waiting
        [Inspectable(category = "DEBUG")]
        [Verb]
        public void SkipOneDay() { SkipOneDay(ClientCredential); }
        [RemoteClientServer]
        public void SkipOneDay(Credential credential)
        {
            if (AreCheatsAllowed(credential))
            {
                if (!this.RemoteCall(true, nameof(SkipOneDay)).InvokeAndIsRemoteEnd(credential)) return; 

                CharacterCustomisationComponent characterCustomisation = World.Root.AllComponents.OfType<CharacterCustomisationComponent>().FirstOrDefault();
                TORBELIXPlayerProfileComponent profile = characterCustomisation?.Profile;
                if (profile is null) return;

                profile.FirstLaunchTime = profile.FirstLaunchTime.AddDays(-1);
                MoreAsync.FireAndForgetTask(profile.SaveProfile(CancellationToken));
                profile.Sync();
            }
        }

        [Inspectable(category = "DEBUG")]
        [Verb]
        public void ResetProfile()
        {
            if (AreCheatsAllowed(ClientCredential))
            {
                ResetProfile(ClientCredential);
                DebugComponent.GetComponent<WorldExplorerComponent>(_swfComponent).Visible = false;
            }
        }

        [RemoteClientServer]
        public void ResetProfile(Credential credential)
        {
            if (AreCheatsAllowed(credential))
            {
                if (!this.RemoteCall(true, nameof(ResetProfile)).InvokeAndIsRemoteEnd(credential)) return;

                CharacterCustomisationComponent characterCustomisation = World.Root.AllComponents.OfType<CharacterCustomisationComponent>().FirstOrDefault();
                TORBELIXPlayerProfileComponent profile = characterCustomisation?.Profile;
                if (profile != null)
                {
                    MoreAsync.FireAndForgetTask(profile.ResetProfile(CancellationToken));

                    GameClientComponent gameClient = World.GetClient() as GameClientComponent;
                    if (gameClient == null)
                        return;

                    MoreAsync.FireAndForgetTask(gameClient.SoftRestartGame());
                }
            }
        }

        [Inspectable(category = "PLAY")]
        [Verb]
        public void HostLocalGame(Role role)
        {
#if !CANDIDATE && !APPSTORE
            if (AreCheatsAllowed(ClientCredential))
            {
                _swfComponent.GetBridge<MainBridgeComponent>().StartGame(PlayMode.LocalServer, role == Role.Spectator);

                DebugComponent.GetComponent<WorldExplorerComponent>(_swfComponent).Visible = false;
            }
#endif
        }

        [Inspectable(category = "PLAY")]
        [Verb]
        public void JoinLocalGame(Role role)
        {
#if !CANDIDATE && !APPSTORE
            if (AreCheatsAllowed(ClientCredential))
            {
                DebugComponent.MenuStack.RegisterMenuType(typeof(GamesList), _swfComponent.Stage);
                DebugComponent.MenuStack.Push(typeof(GamesList), role == Role.Spectator);
            }
#endif
        }

        [Inspectable(category = "PLAY")]
        [Verb]
        public void StartOfflineGame(Role role)
        {
#if !CANDIDATE && !APPSTORE
            if (AreCheatsAllowed(ClientCredential))
            {
                _swfComponent.GetBridge<MainBridgeComponent>().StartGame(PlayMode.Offline, role == Role.Spectator);

                DebugComponent.GetComponent<WorldExplorerComponent>(_swfComponent).Visible = false;
            }
#endif
        }

        [Inspectable(category = "PLAY")]
        [Verb]
        public void JoinOnlineGame(Role role)
        {
#if !CANDIDATE && !APPSTORE
            if (AreCheatsAllowed(ClientCredential))
            {
                _swfComponent.GetBridge<MainBridgeComponent>().StartGame(PlayMode.MatchMaking, role == Role.Spectator);

                DebugComponent.GetComponent<WorldExplorerComponent>(_swfComponent).Visible = false;
            }
#endif
        }

        [Inspectable(category = "DEBUG")]
        [Verb]
        public void Crash()
        {
            if (AreCheatsAllowed(ClientCredential))
            {
                Ixtarex.Log.Fatal("Crash cheat enabled, killing game!");
                Thread.CurrentThread.Abort();
            }
        }

        // Will cancel all triggers
        [Inspectable(category = "NOTIFS")]
        [Verb]
        public void CancelAllTriggers()
        {
            if (AreCheatsAllowed(ClientCredential) && _gameNotifs != null)
            {
                _gameNotifs?.CancelAllNotifications();
            }
        }

        // Will cancel triggers of retention notifs
        [Inspectable(category = "NOTIFS")]
        [Verb]
        public void CancelNotificationsTriggers()
        {
            if (AreCheatsAllowed(ClientCredential) && _gameNotifs != null)
            {
                _gameNotifs?.CancelRetentionNotifications();
            }
        }

        // Will trigger a test notif
        [Inspectable(category = "NOTIFS")]
        [Verb]
        public void TriggerNotif()
        {
            if (AreCheatsAllowed(ClientCredential) && _gameNotifs != null)
            {
                _gameNotifs?.ScheduleTest();
            }
        }

        // Will trigger retention notifs
        [Inspectable(category = "NOTIFS")]
        [Verb]
        public void TriggerRetentionNotif()
        {
            if (AreCheatsAllowed(ClientCredential) && _gameNotifs != null)
            {
                _gameNotifs?.ScheduleRetentionNotifications();
            }
        }

        // Will reset notifications
        [Inspectable(category = "NOTIFS")]
        [Verb]
        public void ResetNotifications()
        {
            if (AreCheatsAllowed(ClientCredential) && _gameNotifs != null)
            {
                _gameNotifs?.ResetNotifications();
            }
        }

        [Inspectable(category = "BROWSER")]
        [Verb]
        public void OpenSurvey()
        {
            World?.GetGameBrowser()?.OpenSurveyMonkey();
        }

        [Inspectable(category = "BROWSER")]
        [Verb]
        public void OpenDiscord()
        {
            World?.GetGameBrowser()?.OpenDiscord();
        }

        [Inspectable(category = "BROWSER")]
        [Verb]
        public void OpenEULA()
        {
            World?.GetGameBrowser()?.ShowEULA();
        }

        [Inspectable(category = "BROWSER")]
        [Verb]
        public void OpenPrivacyPolicy()
        {
            World?.GetGameBrowser()?.ShowPrivacyPolicy();
        }

        [Inspectable(category = "BROWSER")]
        [Verb]
        public void OpenTermsOfUse()
        {
            World?.GetGameBrowser()?.ShowTermsOfUse();
        }

        [Inspectable(category = "BROWSER")]
        [Verb]
        public void OpenForum()
        {
            World?.GetGameBrowser()?.ShowForum();
        }

        [Inspectable(category = "BROWSER")]
        [Verb]
        public void ShowGameUpdate()
        {
            World?.GetGameBrowser()?.ShowGameUpdate();
        }

        [Inspectable(category = "Time")]
        public void AddTimeOffset(int minutes)
        {
            FederationTimeComponent.DebugAdditionalOffset = TimeSpan.FromMinutes(minutes);
        }
        #endregion

        #region Component Callbacks

        public override void OnStart()
        {
            _swfComponent = World.LevelComponents.GetComponent<SWFComponent>();
            _bridge = _swfComponent?.GetBridge<MainBridgeComponent>();
            _gameNotifs = World.EnumerateActiveComponents<GameNotificationComponent>().FirstOrDefault();
            _audioController = World.GetGlobalComponent<AudioControlComponent>();
            Enabled = EnabledOnStart;

            //start update task for unlock time
            if (_bridge != null && Enabled)
            {
                UpdateUnlockTimer();
            }
        }

        public override void OnStop()
        {
            if (_bridge != null)
            {
                ProgressTimer.KillTimersOf(this);
            }

            _swfComponent = null;
            _bridge = null;
            _gameNotifs = null;
            _audioController = null;
        }

        /// <summary>Enable key codes as virtual controller buttons.</summary>
        public override void OnActivate()
        {
            base.OnActivate();
            VirtualControllerBind();
        }

        /// <summary>Disable key codes as virtual controller buttons.</summary>
        public override void OnDeactivate()
        {
            base.OnDeactivate();
            VirtualControllerUnbind();
        }
        #endregion

        #region Other Methods

        public Credential ClientCredential => Credential.Me.ResolveFedId(World);

        public bool AreCheatsAllowed(Credential credential)
        {
            return (World.GetProfileComponent(credential) as TORBELIXPlayerProfileComponent)?.AllowCheats ?? false;
        }

        private void VirtualControllerBind()
        {
            VirtualControllerUnbind();
            VirtualController.Instance.Bind(GetFreeChest, Key.C);
            VirtualController.Instance.Bind(Get1000HardCurrency, Key.LeftBracket);
            VirtualController.Instance.Bind(Get1000SoftCurrency, Key.RightBracket);
            VirtualController.Instance.Bind(HostOfflineGame, Key.BackSlash, "012345");
        }

        private void VirtualControllerUnbind()
        {
            VirtualController.Instance.Unbind(GetFreeChest);
            VirtualController.Instance.Unbind(Get1000HardCurrency);
            VirtualController.Instance.Unbind(Get1000SoftCurrency);
            VirtualController.Instance.Unbind(HostOfflineGame);
        }

        /// <summary>Simulate a command from the game's virtual controller.</summary>
        private void HostOfflineGame()
        {
            _swfComponent.GetBridge<MainBridgeComponent>().StartGame(PlayMode.Offline, false);
        }

        private void UpdateUnlockTimer(ProgressTimer timer = null, object param = null)
        {
            if (Enabled)
            {
                TimeSpan? time = _bridge?.GetUnlockTime();
                Stats.Instance.Log("Unlock Time: " + time, "Unlock");
                ProgressTimer.Start((uint)TimeSpan.FromSeconds(1f).TotalMilliseconds, UpdateUnlockTimer, owner: this);
            }
        }

        private void RequestChests(StartUpConfig config)
        {
            _bridge.StartUpConfigProvided -= RequestChests;
            _bridge.RequestChests();
        }

        #endregion
    }
}
