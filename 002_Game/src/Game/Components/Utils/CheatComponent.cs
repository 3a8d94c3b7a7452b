/*
 * Provides debug cheats for a match: actions callable from the inspector, shortcut keys bound
 * through VirtualController, and a WASD, space and middle-click input hook that drives the local
 * player through GameBridgeComponent. Most cheats go through AreCheatsAllowed, which asks the
 * caller's profile component. The parameterless entry points pass the local ClientCredential to an
 * overload that takes a Credential, and some of those overloads are marked RemoteClientServer.
 * OnStart caches the session, SWF, notification, audio and bridge components and installs the
 * input hook, and OnStop clears them. Activation binds the shortcut keys, and OnUpdate writes
 * frame and local-player diagnostics to the shared Stats log every frame.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ixtarex.Casper.Reflection;
using Ixtarex.DeltaDNA;
using Ixtarex.Engine;
using static Ixtarex.Engine.InputManager;
using Ixtarex.OnlinePlatform;
using Ixtarex.Util;
using Log = Ixtarex.Log;
using Ixtarex.Aspects;
using Ixtarex.Components.Utils;

using TORBELIX.sim;
using Game.Components.Sim;
using SharedComponents.UserInterface;
using SharedComponents.UserInterface.Diagnostics.Stats;
using SharedComponents.UserInterface.Diagnostics.VirtualController;
using Stats = SharedComponents.UserInterface.Diagnostics.Stats.Stats;
using UserInterface;


namespace Game.Components.Utils
{
    using BridgeTypes = UserInterface.BridgeTypes;

    /// <summary>
    /// Registered under "Debug/Cheats". The Inspectable methods are grouped by the category named
    /// in each attribute. The class holds one input hook and a few cached component references,
    /// which OnStop and Dispose release.
    /// </summary>
    [Component("Debug/Cheats", false)]
    public class CheatComponent : Component, IDisposable
    {
        #region Private Members

        private const bool Offline = true;

        /// <summary>
        /// Cached from the world in OnStart and set to null in OnStop, so they are only set while
        /// the component is started. Most callers reach them through null-conditional access.
        /// </summary>
        private GameplaySessionComponent _gameplaySession = null;
        private SWFComponent _swfComponent = null;
        private GameNotificationComponent _gameNotifs = null;
        private AudioControlComponent _audioController = null;
        private GameBridgeComponent _bridge = null;

        /// <summary>
        /// Keyboard movement direction built by ProcessInput: X is -1, 0 or 1 from A and D, and Y
        /// is -1, 0 or 1 from W and S. OnUpdate forwards it, normalized, to the thumbstick while
        /// its length is at least 0.1. Below that length it counts as released.
        /// </summary>
        private Vector2 _direction = Vector2.Zero;
        /// <summary>
        /// Held state of the four movement keys. When one key of an opposite pair is released, the
        /// axis can fall back to the other key if it is still held. Only these four keys are
        /// indexed, so a new movement key needs an entry here as well.
        /// </summary>
        private readonly Dictionary<Key, bool> _pressed = new Dictionary<Key, bool>
        {
            { Key.KeyW, false },
            { Key.KeyS, false },
            { Key.KeyA, false },
            { Key.KeyD, false }
        };
        
        /// <summary>
        /// Created in OnStart around ProcessInput and disposed by whichever of OnStop or Dispose
        /// runs first. Both set it to null, so the later call skips it.
        /// </summary>
        private InputHook _inputHook = null;
        /// <summary>
        /// Default-valued damage source passed to every ApplyDamage call this component makes.
        /// </summary>
        private readonly TORBELIX.sim.DamageSource _cheatDamageSource = default(TORBELIX.sim.DamageSource);

        #endregion // Private Members

        #region Properties

        /// <summary>
        /// Static, so every CheatComponent shares it. OnStart copies it into Enabled, so a change
        /// only affects components started afterwards. ProcessInput does nothing while Enabled is
        /// false.
        /// </summary>
        public static bool EnabledOnStart { get; set; } = true;

        #endregion

        #region Public Methods

        /// <summary>
        /// Uses whether the Stats singleton has a parent as its visible flag. If it is attached it
        /// is removed from the SWF component. Otherwise it is added at the bottom left, but only
        /// when OnStart found an SWF component.
        /// </summary>
        [Inspectable(category = "INFO")]
        public void ToggleStatsVisibility()
        {
            // Every cheat checks the caller's profile. Without a TORBELIXPlayerProfileComponent, cheats
            // stay off.
            if (AreCheatsAllowed(ClientCredential))
            {
                if (Stats.Instance.Parent != null)
                    Stats.RemoveFrom(_swfComponent);
                else if (_swfComponent != null)
                    Stats.AddTo(_swfComponent, Stats.Position.BottomLeft);
            }
        }

        /// <summary>
        /// Moves the Stats overlay to its next category. The null-conditional call does nothing
        /// when there is no Stats instance.
        /// </summary>
        [Inspectable(category = "INFO")]
        public void ToggleStatsNextCategory()
        {
            if (AreCheatsAllowed(ClientCredential))
                Stats.Instance?.ToggleCategory();
        }
        
        /// <summary>
        /// Local entry point that runs the credential overload with this client's own credential.
        /// </summary>
        [Inspectable(category = "SHORTCUTS"), Verb]
        public void SkipCountdown()
        {
            SkipCountdown(ClientCredential);
        }
        
        /// <summary>
        /// Takes the credential explicitly, so the cheat check is made against whichever credential
        /// is passed in.
        /// </summary>
        [RemoteClientServer]
        public void SkipCountdown(Credential credential)
        {
            if (AreCheatsAllowed(credential))
            {
                var playerManager = _gameplaySession?.GetComponent<PlayerManagerComponent>();

                // Only acts before the match starts. There must be a session and at least one
                // player record, and the phase must be ChoosingSpawn or Joining. SkipTime is then
                // given the current GameSeconds value.
                if (_gameplaySession != null && playerManager.PlayerRecords.Count > 0 && 
                    (_gameplaySession.GamePhase == GameplaySessionComponent.GameSessionPhase.ChoosingSpawn ||
                    _gameplaySession.GamePhase == GameplaySessionComponent.GameSessionPhase.Joining))
                {
                    _gameplaySession.SkipTime(_gameplaySession.GameSeconds);
                }
            }
        }

        /// <summary>
        /// Teleports the local controllable, player or ghost, onto the next alive player that
        /// GetNextPlayer finds after the local ID.
        /// </summary>
        [Inspectable(category = "SHORTCUTS"), Verb]
        public void MoveToAnotherPlayer()
        {
            IControllable controllable = _gameplaySession?.LocalPlayer;

            if (controllable != null)
            {
                Player player = GetNextPlayer(controllable.ID);

                if (player != null)
                {
                    // The target is raised by 0.1 along Vector3.Up. A Player only uses the XZ part
                    // of it, while a ghost gets the full raised position.
                    TeleportToWorldPosition(ClientCredential, controllable, player.WorldPosition + Vector3.Up * 0.1f);
                }
            }
        }

        /// <summary>
        /// Applies a position according to the controllable's type, and ignores any type other than
        /// Player and GhostComponent. No collision or bounds check is made here.
        /// </summary>
        public void TeleportToWorldPosition(Credential credential, IControllable controllable, Vector3 position)
        {
            if (AreCheatsAllowed(credential))
            {
                switch (controllable)
                {
                    // Player.Teleport receives only the XZ components through Sizzle.XZ, together
                    // with 0f, so the Y of position is dropped: (3, 5, 7) becomes (3, 7).
                    case Player characterComp:
                    {
                        // Teleport
                        characterComp.Teleport(position.Sizzle.XZ, 0f);
                        break;
                    }

                    // A ghost has its SyncPosition replaced with the full 3D position.
                    case GhostComponent ghostComp:
                    {
                        // Teleport
                        ghostComp.SyncPosition = position;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Chooses the winner: the local Player itself, or, when the local controllable is
        /// something else such as a ghost, the next alive player after its ID.
        /// </summary>
        [Inspectable(category = "SHORTCUTS"), Verb]
        public void InstaWin()
        {
            IControllable controllable = _gameplaySession?.LocalPlayer;

            if (controllable != null)
            {
                Player player;

                if (controllable is Player)
                    player = controllable as Player;
                else
                    player = GetNextPlayer(controllable.ID);

                if (player != null)
                {
                    InstaWin(ClientCredential, player);
                }
            }
        }

        /// <summary>
        /// Sends the toggle with this client's credential; SignalToggleHazardArea does the work.
        /// </summary>
        [Inspectable(category = "SHORTCUTS"), Verb]
        public void ToggleHazardArea()
        {
            SignalToggleHazardArea(ClientCredential);
        }

        /// <summary>
        /// Leaves the winner as the last one alive by damaging every other living Player by exactly
        /// its current Health. Nothing happens unless the winner is alive and the phase is Started.
        /// </summary>
        public void InstaWin(Credential credential, IControllable winner)
        {
            if (AreCheatsAllowed(credential))
            {
                bool allowWin = winner != null && winner.IsAlive && _gameplaySession?.GamePhase == GameplaySessionComponent.GameSessionPhase.Started;

                if (allowWin)
                {
                    var playerManager = _gameplaySession.GetComponent<PlayerManagerComponent>();

                    foreach (var playerRecord in playerManager.PlayerRecords.Values)
                    {
                        // Skips the winner, anyone already dead, and records whose Player is not a
                        // Player instance.
                        if (playerRecord.ID != winner.ID && playerRecord.Player is Player player && player.IsAlive)
                        {
                            player.ApplyDamage(player.Health, _cheatDamageSource);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Flips invincibility on every non-bot Player. Each call toggles again, so repeated
        /// presses alternate.
        /// </summary>
        [Inspectable(category = "HEALTH")]
        public void ToggleHumanPlayerInvincibility()
        {
            SignalToggleInvincibility(ClientCredential, InvincibilityFilter.Humans);
        }

        /// <summary>
        /// Flips invincibility on every bot Player. Each call toggles again.
        /// </summary>
        [Inspectable(category = "HEALTH")]
        public void ToggleBotPlayerInvincibility()
        {
            SignalToggleInvincibility(ClientCredential, InvincibilityFilter.Bots);
        }

        /// <summary>
        /// Only acts when the local controllable is a Player. A ghost or a missing session does
        /// nothing.
        /// </summary>
        [Inspectable(category = "HEALTH")]
        public void DamageSelf(float amount)
        {
            Player localPlayer = _gameplaySession?.LocalPlayer as Player;

            if (localPlayer != null)
            {
                DamagePlayer(ClientCredential, localPlayer, amount);
            }
        }

        /// <summary>
        /// Passes amount unchanged to ApplyDamage with the cheat source, only on a living player
        /// and only in the Started phase. A null player fails the IsAlive == true test.
        /// </summary>
        public void DamagePlayer(Credential credential, Player player, float amount)
        {
            if (AreCheatsAllowed(credential))
            {
                bool allowDamage = player?.IsAlive == true && _gameplaySession?.GamePhase == GameplaySessionComponent.GameSessionPhase.Started;

                if (allowDamage)
                {
                    player.ApplyDamage(amount, _cheatDamageSource);
                }
            }
        }

        /// <summary>
        /// Returns the first alive Player after playerId in the records' enumeration order,
        /// wrapping round to the start. Example: with records A, B and C, local A and B dead, it
        /// visits B and then C and returns C. With B and C both dead it wraps to A and returns A
        /// itself. If playerId is absent, the search starts at the first record. With no records it
        /// returns null.
        /// </summary>
        public Player GetNextPlayer(string playerId)
        {
            PlayerRecordComponent playerRecord = null;
            var playerManager = _gameplaySession.GetComponent<PlayerManagerComponent>();

            var enumerator = playerManager.PlayerRecords.GetEnumerator();

            //find the [next] player after the specified playerId
            while (enumerator.MoveNext())
            {
                playerRecord = enumerator.Current.Value;

                if (playerRecord.ID == playerId)
                {
                    break;
                }
            }

            // Count bounds the steps, so a round in which nobody is alive still ends. In that case
            // the last record examined is returned as it is.
            for (int i = 0; i < playerManager.PlayerRecords.Count; i++)
            {
                // if enumerator ends before finding an alive player, then reset the enumerator
                if (!enumerator.MoveNext())
                {
                    // The exhausted enumerator is disposed before a fresh one is taken and
                    // advanced to the first record.
                    enumerator.Dispose();
                    enumerator = playerManager.PlayerRecords.GetEnumerator();
                    enumerator.MoveNext();
                }

                playerRecord = enumerator.Current.Value;

                if (playerRecord.Player is Player && playerRecord.IsAlive)
                {
                    break; // we found the [next] alive player
                }
            }

            enumerator.Dispose();
            return playerRecord?.Player as Player;
        }

        /// <summary>
        /// The target is not random: it is the next alive player after the local ID, as
        /// GetNextPlayer finds it.
        /// </summary>
        [Inspectable(category = "HEALTH"), Verb]
        public void KillRandomPlayer()
        {
            IControllable controllable = _gameplaySession?.LocalPlayer;

            if (controllable?.ID != null)
            {
                Player player = GetNextPlayer(controllable.ID);

                if (player != null)
                {
                    KillPlayer(ClientCredential, player);
                }
            }
        }

        /// <summary>
        /// Only a local Player can be killed this way, not a ghost.
        /// </summary>
        [Inspectable(category = "HEALTH"), Verb]
        public void KillSelf()
        {
            Player player = _gameplaySession?.LocalPlayer as Player;

            if (player != null)
            {
                KillPlayer(ClientCredential, player);
            }
        }

        /// <summary>
        /// Kills by dealing damage equal to current Health, as InstaWin does, only on a living
        /// player in the Started phase.
        /// </summary>
        public void KillPlayer(Credential credential, Player player)
        {
            if (AreCheatsAllowed(credential))
            {
                bool allowKill = player?.IsAlive == true && _gameplaySession?.GamePhase == GameplaySessionComponent.GameSessionPhase.Started;

                if (allowKill)
                {
                    player.ApplyDamage(player.Health, _cheatDamageSource);
                }
            }
        }

        /// <summary>
        /// EquipWeapon uses each member's Name() result as the item lookup key in the game
        /// database.
        /// </summary>
        public enum WeaponChoice
        {
            Fists,
            MiniGun,
            Rifle,
            SuperRifle,
            RocketLauncher,
            SuperRocketLauncher,
            Shotgun,
            SMG,
            SniperRifle,
            GrenadeLauncher
        }

        [Inspectable(category = "GEAR")]
        public void EquipWeapon(WeaponChoice weaponType, int upgradeLevel)
        {
            Player player = _gameplaySession?.LocalPlayer as Player;

            if (player != null)
            {
                EquipWeapon(ClientCredential, player, weaponType, upgradeLevel);
            }
        }

        /// <summary>
        /// Makes two lookups: the item by name, then that item's weapon entry at upgradeLevel. If
        /// either fails, the method returns and the current weapon stays. It works in any game
        /// phase but needs a living player.
        /// </summary>
        public void EquipWeapon(Credential credential, Player player, WeaponChoice weaponType, int upgradeLevel)
        {
            if (AreCheatsAllowed(credential))
            {
                bool allowEquip = player?.IsAlive == true;

                if (allowEquip)
                {
                    // find weapon
                    DBGame.Database db = base.World.GetDatabaseGame();

                    var itemId = default(DBGame.Item.ID);
                    if (!db.Find(weaponType.Name(), out itemId))
                    {
                        return;
                    }

                    var weaponId = default(DBGame.Weapon.ID);
                    // upgradeLevel is cast to uint, so a negative value such as -1 becomes
                    // 4294967295 before the lookup.
                    if (!db.Find(itemId, (uint)upgradeLevel, out weaponId))
                    {
                        return;
                    }

                    // Assigning the found ID replaces the equipped weapon.
                    player.EquipmentComponent.EquippedWeaponID = weaponId;
                }
            }
        }

        [Inspectable(category = "GEAR")]
        public void UpgradeWeapon()
        {
            Player player = _gameplaySession?.LocalPlayer as Player;

            if (player != null)
            {
                UpgradeWeapon(ClientCredential, player);
            }
        }

        /// <summary>
        /// Takes the first database weapon whose ability equals the equipped weapon's ability, then
        /// looks up that entry's item at m_metaLevel + 1. For example, a matching entry at level 2
        /// leads to a lookup at level 3. If no entry matches nothing changes, and if the next level
        /// does not exist the method returns.
        /// </summary>
        public void UpgradeWeapon(Credential credential, Player player)
        {
            if (AreCheatsAllowed(credential))
            {
                bool allowEquip = player?.IsAlive == true;

                if (allowEquip)
                {
                    // find weapon
                    DBGame.Database db = base.World.GetDatabaseGame();
                    foreach (var weapon in db.m_weapons)
                    {
                        if (weapon.m_ability == player.EquipmentComponent?.EquippedWeapon?.WeaponDef?.m_ability)
                        {
                            var itemId = weapon.m_name;
                            var nextMetaLevel = weapon.m_metaLevel + 1;
                            var weaponId = default(DBGame.Weapon.ID);
                            if (!db.Find(itemId, nextMetaLevel, out weaponId))
                            {
                                return;
                            }

                            player.EquipmentComponent.EquippedWeaponID = weaponId;
                            // Stops after the first match, so later entries with the same ability
                            // are not considered.
                            break;
                        }                            
                    }
                }
            }
        }

        public enum ConsumableChoice
        {
            HealthPack
        }

        [Inspectable(category = "GEAR")]
        public void EquipConsumable(ConsumableChoice consumableType, int upgradeLevel)
        {
            Player player = _gameplaySession?.LocalPlayer as Player;

            if (player != null)
            {
                EquipConsumable(ClientCredential, player, consumableType, upgradeLevel);
            }
        }

        /// <summary>
        /// Same two-step lookup as EquipWeapon, but the found consumable goes to PickupConsumable
        /// rather than replacing a slot.
        /// </summary>
        public void EquipConsumable(Credential credential, Player player, ConsumableChoice consumableType, int upgradeLevel)
        {
            if (AreCheatsAllowed(credential))
            {
                bool allowEquip = player?.IsAlive == true;

                if (allowEquip)
                {
                    // find consumable
                    DBGame.Database db = base.World.GetDatabaseGame();

                    var itemId = default(DBGame.Item.ID);
                    if (!db.Find(consumableType.Name(), out itemId))
                    {
                        return;
                    }

                    var consumableId = default(DBGame.Consumable.ID);
                    if (!db.Find(itemId, (uint)upgradeLevel, out consumableId))
                    {
                        return;
                    }

                    player.EquipmentComponent.PickupConsumable(consumableId);
                }
            }
        }

        public enum EquipmentChoice
        {
            Shield,
            StealthCloak,
            Teleporter
        }

        [Inspectable(category = "GEAR")]
        public void EquipEquipment(EquipmentChoice equipmentType, int upgradeLevel)
        {
            Player player = _gameplaySession?.LocalPlayer as Player;

            if (player != null)
            {
                EquipEquipment(ClientCredential, player, equipmentType, upgradeLevel);
            }
        }

        /// <summary>
        /// Same two-step lookup. The found ID replaces EquippedEquipmentID, whichever of the three
        /// kinds was chosen.
        /// </summary>
        public void EquipEquipment(Credential credential, Player player, EquipmentChoice equipmentType, int upgradeLevel)
        {
            if (AreCheatsAllowed(credential))
            {
                bool allowEquip = player?.IsAlive == true;

                if (allowEquip)
                {
                    // find equipment
                    DBGame.Database db = base.World.GetDatabaseGame();

                    var itemId = default(DBGame.Item.ID);
                    if (!db.Find(equipmentType.Name(), out itemId))
                    {
                        return;
                    }

                    var shieldId = default(DBGame.EquipmentItem.ID);
                    if (!db.Find(itemId, (uint)upgradeLevel, out shieldId))
                    {
                        return;
                    }

                    player.EquipmentComponent.EquippedEquipmentID = shieldId;
                }
            }
        }

        /// <summary>
        /// Only acts when the local controllable is a GhostComponent.
        /// </summary>
        [Inspectable(category = "SPECTATOR")]
        public void AddSpectatorEnergy(int energy)
        {
            GhostComponent ghostComponent = _gameplaySession?.LocalPlayer as GhostComponent;

            if (ghostComponent != null)
            {
                AddSpectatorEnergy(ClientCredential, ghostComponent, energy);
            }
        }

        /// <summary>
        /// Applies only to a controllable that is not alive. With a null player, player?.IsAlive is
        /// null, which is not equal to false, so the call is rejected. A linear scan finds the
        /// record by ID before energy is added, and a negative energy subtracts.
        /// </summary>
        public void AddSpectatorEnergy(Credential credential, IControllable player, int energy)
        {
            if (AreCheatsAllowed(credential))
            {
                bool allowAdd = player?.IsAlive == false;

                if (allowAdd)
                {
                    // find player
                    PlayerRecordComponent playerRecord = null;
                    
                    var playerManager = _gameplaySession.GetComponent<PlayerManagerComponent>();

                    var enumator = playerManager.PlayerRecords.GetEnumerator();
                    while (enumator.MoveNext())
                    {
                        playerRecord = enumator.Current.Value;

                        if (playerRecord.ID == player.ID)
                        {
                            break;
                        }
                    }
                    enumator.Dispose();

                    // add energy if player record found
                    if (playerRecord != null)
                    {
                        playerRecord.Energy += energy;
                    }
                }
            }
        }

        /// <summary>
        /// Logs a fatal message and then calls Thread.Abort on the current thread.
        /// </summary>
        [Inspectable(category = "DEBUG"), Verb]
        public void Crash()
        {
            if (AreCheatsAllowed(ClientCredential))
            {
                Log.Fatal("Crash cheat enabled, killing game!");
                System.Threading.Thread.CurrentThread.Abort();
            }
        }

        /// <summary>
        /// Each notification cheat needs both the cheat permission and a GameNotificationComponent
        /// found in OnStart. It then forwards to one method of that component.
        /// </summary>
        [Inspectable(category = "NOTIFS"), Verb]
        public void CancelAllTriggers()
        {
            if (AreCheatsAllowed(ClientCredential) && _gameNotifs != null)
            {
                _gameNotifs?.CancelAllNotifications();
            }
        }

        [Inspectable(category = "NOTIFS"), Verb]
        public void CancelNotificationsTriggers()
        {
            if (AreCheatsAllowed(ClientCredential) && _gameNotifs != null)
            {
                _gameNotifs?.CancelRetentionNotifications();
            }
        }

        [Inspectable(category = "NOTIFS"), Verb]
        public void TriggerNotif()
        {
            if (AreCheatsAllowed(ClientCredential) && _gameNotifs != null)
            {
                _gameNotifs?.ScheduleTest();
            }
        }

        [Inspectable(category = "NOTIFS"), Verb]
        public void TriggerRetentionNotif()
        {
            if (AreCheatsAllowed(ClientCredential) && _gameNotifs != null)
            {
                _gameNotifs?.ScheduleRetentionNotifications();
            }
        }

        [Inspectable(category = "NOTIFS"), Verb]
        public void ResetNotifications()
        {
            if (AreCheatsAllowed(ClientCredential) && _gameNotifs != null)
            {
                _gameNotifs?.ResetNotifications();
            }
        }
        
        /// <summary>
        /// Not gated by AreCheatsAllowed. The value is clamped to 0 to 100, so 150 becomes 100 and
        /// -5 becomes 0.
        /// </summary>
        [Inspectable(category = "SOUND")]
        public void MusicVolume(int volume)
        {
            if (_audioController == null)
                return;
            
            volume = GameMath.Clamp(volume, 0, 100);
            _audioController.MusicVolume = volume;
        }

        /// <summary>
        /// Same clamp as MusicVolume, applied to the effects volume.
        /// </summary>
        [Inspectable(category = "SOUND")]
        public void SfxVolume(int volume)
        {
            if (_audioController == null)
                return;
            
            volume = GameMath.Clamp(volume, 0, 100);
            _audioController.SfxVolume = volume;
        }

        /// <summary>
        /// Sets the local Player's LocalPlayerInSafeZone flag to true without a cheat check.
        /// PlaySoundOutOfSafeZone sets it back to false.
        /// </summary>
        [Inspectable(category = "SOUND")]
        public void PlaySoundInSafeZone()
        {
            Player player = _gameplaySession?.LocalPlayer as Player;

            if (player != null)
            {
                player.LocalPlayerInSafeZone = true;
            }
        }

        [Inspectable(category = "SOUND")]
        public void PlaySoundOutOfSafeZone()
        {
            Player player = _gameplaySession?.LocalPlayer as Player;

            if (player != null)
            {
                player.LocalPlayerInSafeZone = false;
            }
        }

        /// <summary>
        /// Asks the bridge to hide the topmost menu. There is no cheat check.
        /// </summary>
        [Inspectable(category = "DEBUG")]
        public void PopMenu()
        {
            _bridge.HideTopMenu();
        }

        /// <summary>
        /// Flips the visibility of the first GameRoot among the stage's direct children. First
        /// throws InvalidOperationException if the stage has none.
        /// </summary>
        [Inspectable(category = "DEBUG")]
        public void ToggleRootVisibility()
        {
            var gameRoot = _swfComponent.Stage.Children.OfType<GameRoot>().First();
            gameRoot.Visible = !gameRoot.Visible;
        }

        #endregion // Public Methods

        #region Component Members

        /// <summary>
        /// The notification component is the first active one, if any; the others come from the
        /// level, global components or the bridge. Enabled is set last, from the static
        /// EnabledOnStart.
        /// </summary>
        public override void OnStart()
        {
            _inputHook = new InputHook(ProcessInput, 100, World);
            _swfComponent = World.LevelComponents.GetComponent<SWFComponent>();
            _gameplaySession = World.GetGlobalComponent<GameplaySessionComponent>();
            _gameNotifs = World.EnumerateActiveComponents<GameNotificationComponent>().FirstOrDefault();
            _audioController = World.GetGlobalComponent<AudioControlComponent>();
            _bridge = this.GetBridge<GameBridgeComponent>();

            Enabled = EnabledOnStart;
        }

        /// <summary>
        /// Releases the cached references, so later calls that null-check them do nothing, and
        /// disposes the input hook.
        /// </summary>
        public override void OnStop()
        {
            _gameplaySession = null;
            _swfComponent = null;
            _gameNotifs = null;
            _audioController = null;
            _bridge = null;

            if (_inputHook != null)
            {
                _inputHook.Dispose();
                _inputHook = null;
            }
        }

        #region Dispose Methods

        /// <summary>
        /// Public IDisposable entry point. It only disposes the input hook, which OnStop also does.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
        }

        #endregion // Dispose Methods

        #region Activation

        /// <summary>
        /// The shortcut keys are bound only while the component is active.
        /// </summary>
        public override void OnActivate()
        {
            base.OnActivate();

            VirtualControllerBind();
        }

        /// <summary>
        /// Removes the game-category stat lines that OnUpdate writes. The FPS line in the main
        /// category is left in place.
        /// </summary>
        public override void OnDeactivate()
        {
            base.OnDeactivate();

            VirtualControllerUnbind();

            if (_gameplaySession != null)
            {
                Stats.Instance.RemoveLog(StatsGameSeconds);
                Stats.Instance.RemoveLog(StatsRole);
                Stats.Instance.RemoveLog(StatsAuthority);
                Stats.Instance.RemoveLog(StatsPosition);
                Stats.Instance.RemoveLog(StatsInAir);
                Stats.Instance.RemoveLog(StatsOnGround);
                Stats.Instance.RemoveLog(StatsFriction);
            }
        }

        #endregion // Activation

        #region Update

        /// <summary>
        /// Each key names one line in the Stats overlay. OnUpdate writes a line under a key, and
        /// RemoveLog takes it away under the same key.
        /// </summary>
        private const string StatsGameCategory = "game";
        private const string StatsGameSeconds = "game_seconds";
        private const string StatsRole = "game_role";
        private const string StatsAuthority = "game_authority";
        private const string StatsOnGround = "on_ground";
        private const string StatsInAir = "game_in_air";
        private const string StatsFriction = "game_friction";
        private const string StatsPosition = "game_position";

        private const string StatsMainCategory = "main";
        private const string StatsFramesPerSecond = "main_fp";

        /// <summary>
        /// Runs every frame. It writes the FPS line and feeds keyboard movement to the thumbstick.
        /// It then writes the game lines that fit the local controllable's role and removes the
        /// rest, so values from a previous role disappear.
        /// </summary>
        public override void OnUpdate()
        {
            base.OnUpdate();

            // main stats
            #region stats
            Stats.Instance.Log("FPS: " + World.RenderStats.FPS, StatsFramesPerSecond, category: StatsMainCategory);
            #endregion

            // player gameplay stats
            #region player stats

            if (_direction.Length >= 0.1f)
            {
                // Normalizing keeps a diagonal the same length as a straight move: (1, -1) becomes
                // about (0.707, -0.707).
                _bridge.MoveThumbstick(_direction.GetNormalized());
            }

            IControllable localPlayer = _gameplaySession?.LocalPlayer;

            switch (localPlayer)
            {
                case Player player:
                    Stats.Instance.Log("Game Seconds: " + _gameplaySession.GameSeconds, StatsGameSeconds, category: StatsGameCategory);
                    Stats.Instance.Log("Local player is playing", StatsRole, category: StatsGameCategory);
                    Stats.Instance.Log("Local player authority: " + player.HasAuthority, StatsAuthority, category: StatsGameCategory);
                    Stats.Instance.Log("Position: " + player.WorldPosition, StatsPosition, category: StatsGameCategory);
                    Stats.Instance.Log("Is in air: " + player.m_movementStateMachine.m_stateSharedData.m_currentGround.IsAir(), StatsInAir, category: StatsGameCategory);

                    // The walkable-ground line needs a CharacterMovementState. For any other
                    // current state the line is removed.
                    if (player.m_movementStateMachine.CurrentState is global::Game.Components.Sim.Character.MovementStateMachiene.CharacterMovementState currentState)
                    {
                        Stats.Instance.Log("Is walkable ground: " + currentState.IsOnGround(player.m_movementStateMachine.m_stateSharedData.m_MaxGroundAngle), StatsOnGround, category: StatsGameCategory);
                    }
                    else
                    {
                        Stats.Instance.RemoveLog(StatsOnGround);
                    }

                    Stats.Instance.Log("Ground friction: " + player.m_movementStateMachine.m_stateSharedData.m_currentGround.m_friction, StatsFriction, category: StatsGameCategory);
                break;

                case GhostComponent ghost:
                    Stats.Instance.Log("Game Seconds: " + _gameplaySession.GameSeconds, StatsGameSeconds, category: StatsGameCategory);
                    Stats.Instance.Log("Local player is spectating!", StatsRole, category: StatsGameCategory);
                    Stats.Instance.RemoveLog(StatsAuthority);
                    // A ghost shows the position of the player it spectates, or a placeholder when
                    // none is set.
                    Stats.Instance.Log("Position: " + (ghost.SpectatedPlayer?.WorldPosition.ToString() ?? "N/A (no spectated player set)"), StatsPosition, category: StatsGameCategory);
                    Stats.Instance.RemoveLog(StatsInAir);
                    Stats.Instance.RemoveLog(StatsOnGround);
                    Stats.Instance.RemoveLog(StatsFriction);
                break;

                default:
                    // With no local controllable, only the clock and a position note remain. The
                    // note tells a started game with no local player apart from one not yet
                    // started.
                    if (_gameplaySession != null)
                    {
                        Stats.Instance.Log("Game Seconds: " + _gameplaySession.GameSeconds, StatsGameSeconds, category: StatsGameCategory);
                        Stats.Instance.RemoveLog(StatsRole);
                        Stats.Instance.RemoveLog(StatsAuthority);
                        Stats.Instance.Log("Position: N/A " + (_gameplaySession.Started ? "(no local player)" : "game not started"), StatsPosition, category: StatsGameCategory);
                        Stats.Instance.RemoveLog(StatsInAir);
                        Stats.Instance.RemoveLog(StatsOnGround);
                        Stats.Instance.RemoveLog(StatsFriction);
                    }
                break;
            }
            #endregion
        }

        #endregion // Update
        
        #endregion // Component Members

        #region Private Methods

        /// <summary>
        /// Resolved again on every access.
        /// </summary>
        public Credential ClientCredential => Credential.Me.ResolveFedId(World);

        /// <summary>
        /// Looks up the profile for the credential. A missing profile, or one of another type,
        /// counts as not allowed.
        /// </summary>
        public bool AreCheatsAllowed(Credential credential)
        {
            var torbelixProfile = World.GetProfileComponent(credential) as TORBELIXPlayerProfileComponent;

            return torbelixProfile?.AllowCheats ?? false;
        }

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources
        /// </summary>
        /// <param name="includeManagedResources">Specifies if the method should dispose only unmanaged resources or also the managed resources</param>
        protected virtual void Dispose(bool includeManagedResources)
        {
            // Only the managed path does any work; with false nothing is released.
            if (includeManagedResources)
            {
                if (_inputHook != null)
                {
                    _inputHook.Dispose();
                    _inputHook = null;
                }
            }
        }

        /// <summary>
        /// Unbinding first means a repeated activation starts from a cleared set of these bindings.
        /// Enter is bound to both SkipCountdown and InstaWin: SkipCountdown only acts in Joining or
        /// ChoosingSpawn, and InstaWin only in Started.
        /// </summary>
        private void VirtualControllerBind()
        {
            VirtualControllerUnbind();

            VirtualController.Instance.Bind(SkipCountdown, Key.KeyEnter);

            // keyboard bindings
            VirtualController.Instance.Bind(InstaWin, Key.KeyEnter);
            VirtualController.Instance.Bind(UseWeaponAbility, Key.KeyQ);
            VirtualController.Instance.Bind(UseEquipment, Key.KeyE);
            VirtualController.Instance.Bind(UseConsumable, Key.KeyC);
            VirtualController.Instance.Bind(KillSelf, Key.KeyK);
            VirtualController.Instance.Bind(UpgradeWeapon, Key.KeyU);

            // weapon bindings
            VirtualController.Instance.Bind(EquipFists, Key.Key0);
            VirtualController.Instance.Bind(EquipRifle, Key.Key1);
            VirtualController.Instance.Bind(EquipMiniGun, Key.Key2);
            VirtualController.Instance.Bind(EquipRocketLauncher, Key.Key3);

            // upgradable weapons
            VirtualController.Instance.Bind(EquipShotgun, Key.Key5);
            VirtualController.Instance.Bind(EquipSMG, Key.Key6);
            VirtualController.Instance.Bind(EquipSniperRifle, Key.Key7);
            VirtualController.Instance.Bind(EquipSuperRocketLauncher, Key.Key8);
            VirtualController.Instance.Bind(EquipSuperRifle, Key.Key9);

            // toggle human player invincibility
            VirtualController.Instance.Bind(ToggleHumanPlayerInvincibility, Key.KeyI);
            // toggle bot player invincibility
            VirtualController.Instance.Bind(ToggleBotPlayerInvincibility, Key.KeyO);

            // toggle HazardArea
            VirtualController.Instance.Bind(ToggleHazardArea, Key.KeyH);
        }

        /// <summary>
        /// Must name the same methods as VirtualControllerBind, or a method bound there would stay
        /// bound after deactivation.
        /// </summary>
        private void VirtualControllerUnbind()
        {
            VirtualController.Instance.Unbind(SkipCountdown);

            // keyboard bindings
            VirtualController.Instance.Unbind(InstaWin);
            VirtualController.Instance.Unbind(UseWeaponAbility);
            VirtualController.Instance.Unbind(UseEquipment);
            VirtualController.Instance.Unbind(UseConsumable);
            VirtualController.Instance.Unbind(KillSelf);
            VirtualController.Instance.Unbind(UpgradeWeapon);

            // weapon bindings
            VirtualController.Instance.Unbind(EquipFists);
            VirtualController.Instance.Unbind(EquipRifle);
            VirtualController.Instance.Unbind(EquipMiniGun);
            VirtualController.Instance.Unbind(EquipRocketLauncher);

            // weapon bindings
            VirtualController.Instance.Unbind(EquipShotgun);
            VirtualController.Instance.Unbind(EquipSMG);
            VirtualController.Instance.Unbind(EquipSniperRifle);
            VirtualController.Instance.Unbind(EquipSuperRocketLauncher);
            VirtualController.Instance.Unbind(EquipSuperRifle);

            // toggle human player invincibility
            VirtualController.Instance.Unbind(ToggleHumanPlayerInvincibility);

            // toggle bot player invincibility
            VirtualController.Instance.Unbind(ToggleBotPlayerInvincibility);

            // toggle HazardArea
            VirtualController.Instance.Unbind(ToggleHazardArea);
        }

        /// <summary>
        /// Selects which players SignalToggleInvincibility flips, by each record's IsBot flag.
        /// </summary>
        private enum InvincibilityFilter
        {
            Humans,
            Bots
        }

        /// <summary>
        /// Flips invincibility for every Player record whose IsBot matches the filter: Bots selects
        /// IsBot true and Humans selects IsBot false. It toggles rather than sets, so players
        /// already in different states stay different. It reads the global PlayerManagerComponent,
        /// not the session's.
        /// </summary>
        [RemoteClientServer]
        private void SignalToggleInvincibility(Credential credential, InvincibilityFilter filter)
        {
            if (AreCheatsAllowed(credential))
            {
                var playerManager = World.GetGlobalComponent<PlayerManagerComponent>();
                foreach (var playerRecord in playerManager.PlayerRecords.Values)
                {
                    if (playerRecord.Player is Player)
                    {
                        Player player = playerRecord.Player as Player;
                        bool isFilteredPlayer = filter == InvincibilityFilter.Bots;
                        if (isFilteredPlayer == playerRecord.IsBot)
                        {
                            player.ToggleInvincibility();
                        }
                    }                   
                }
            }
        }

        /// <summary>
        /// Flips ShrinkEnabled on every HazardAreaComponent in the world's group, so two calls
        /// restore the original state.
        /// </summary>
        [RemoteClientServer]
        private void SignalToggleHazardArea(Credential credential)
        {
            if (AreCheatsAllowed(credential))
            {
                var components = World.GetGroup<HazardAreaComponent>().Components;
                foreach (HazardAreaComponent component in components)
                {
                    component.ShrinkEnabled = !component.ShrinkEnabled;
                }
            }
        }

        /// <summary>
        /// Handles input only while enabled and while the local controllable is a Player with
        /// ControlEnabled. It returns true only when a middle-click teleport hits geometry; key
        /// events always return false.
        /// </summary>
        private bool ProcessInput(InputEvent inputEvent)
        {
            if (Enabled && _gameplaySession?.LocalPlayer is Player localPlayer && localPlayer.ControlEnabled)
            {
                switch (inputEvent.type)
                {
                    case InputEvent.Types.MouseUp:
                    {
                        MouseEvent mouseEvent = (MouseEvent)inputEvent;
                        switch (mouseEvent.button)
                        {
                            case MouseButton.Middle:
                                {
                                    return TeleportToScreenPosition(localPlayer, new Vector2(mouseEvent.pointX, mouseEvent.pointY));
                                }
                        }
                        break;
                    }
                    case InputEvent.Types.KeyDown:
                    {
                        KeyboardEvent keyEvent = (KeyboardEvent)inputEvent;
                        switch (keyEvent.key)
                            {
                                case Key.KeySpace: JumpStart(); break;
                                // Only the first movement key pressed from rest presses the
                                // thumbstick. Further keys just change _direction, which OnUpdate
                                // forwards. Pressing the opposite key of a pair overwrites the
                                // axis, so the later key wins.
                                case Key.KeyW: _pressed[keyEvent.key] = true; if (_direction.Length < 0.1f) _bridge.PressThumbstick(Vector2.Zero); _direction.Y = -1; break;
                                case Key.KeyS: _pressed[keyEvent.key] = true; if (_direction.Length < 0.1f) _bridge.PressThumbstick(Vector2.Zero);  _direction.Y = 1; break;
                                case Key.KeyA: _pressed[keyEvent.key] = true; if (_direction.Length < 0.1f) _bridge.PressThumbstick(Vector2.Zero); _direction.X = -1; break;
                                case Key.KeyD: _pressed[keyEvent.key] = true; if (_direction.Length < 0.1f) _bridge.PressThumbstick(Vector2.Zero); _direction.X = 1; break;
                            }
                        break;
                    }
                    case InputEvent.Types.KeyUp:
                    {
                        KeyboardEvent keyEvent = (KeyboardEvent)inputEvent;
                            switch (keyEvent.key)
                            {
                              case Key.KeySpace: JumpEnd(); break;
                                // On release, an axis falls back to its opposite key if that key
                                // is still held. Holding W then S gives Y = 1, and releasing S
                                // restores Y = -1. The thumbstick is released only when both axes
                                // are back to zero.
                                case Key.KeyW: _pressed[keyEvent.key] = false; _direction.Y = _pressed[Key.KeyS] ? 1 : 0;  if (_direction.Length < 0.1f) _bridge.ReleaseThumbstick(true, Vector2.Zero, true); break;
                                case Key.KeyS: _pressed[keyEvent.key] = false; _direction.Y = _pressed[Key.KeyW] ? -1 : 0; if (_direction.Length < 0.1f) _bridge.ReleaseThumbstick(true, Vector2.Zero, true); break;
                                case Key.KeyA: _pressed[keyEvent.key] = false; _direction.X = _pressed[Key.KeyD] ? 1 : 0;  if (_direction.Length < 0.1f) _bridge.ReleaseThumbstick(true, Vector2.Zero, true); break;
                                case Key.KeyD: _pressed[keyEvent.key] = false; _direction.X = _pressed[Key.KeyA] ? -1 : 0; if (_direction.Length < 0.1f) _bridge.ReleaseThumbstick(true, Vector2.Zero, true); break;
                            }
                        break;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Uses the cached _bridge, while the other bridge actions below fetch the bridge again on
        /// each call.
        /// </summary>
        private void JumpStart()
        {
            _bridge.RequestGameAction(BridgeTypes.GameAction.Jump);
        }

        private void JumpEnd()
        {
            GameBridgeComponent bridge = this.GetBridge<GameBridgeComponent>();
            bridge.RequestGameAction(BridgeTypes.GameAction.StopJumpAndDash);
        }

        private void UseConsumable()
        {
            GameBridgeComponent bridge = this.GetBridge<GameBridgeComponent>();
            bridge.RequestGameAction(BridgeTypes.GameAction.UseConsumable);
        }

        private void UseEquipment()
        {
            GameBridgeComponent bridge = this.GetBridge<GameBridgeComponent>();
            bridge.RequestGameAction(BridgeTypes.GameAction.EquipmentActive);
        }

        private void UseWeaponAbility()
        {
            GameBridgeComponent bridge = this.GetBridge<GameBridgeComponent>();
            bridge.RequestGameAction(BridgeTypes.GameAction.PrimaryWeaponActive);
        }

        /// <summary>
        /// Casts the camera ray for the screen point, using the screen render target's size. It
        /// teleports to the closest hit against level and static geometry. It returns false when
        /// the physics object is not an ICollisionHandler or when nothing is hit.
        /// </summary>
        private bool TeleportToScreenPosition(IControllable player, Vector2 position)
        {
            Line3 line = World.MainCamera.ScreenToWorld(position, new Vector2(RenderTarget.ScreenRenderTarget.Width, RenderTarget.ScreenRenderTarget.Height));

            if (World.GetPhysics() is ICollisionHandler pc)
            {
                CollisionResult result = pc.CollideClosestWithLine(line, CollisionMask.Level | CollisionMask.Static);
                if (result.Collided)
                {
                    TeleportToWorldPosition(this.ClientCredential, player, result.CollisionPoint);
                    return true;
                }
            }
            
            return false;
        }

        #region Event Callbacks

        /// <summary>
        /// Keyboard callbacks bound in VirtualControllerBind. Each equips its weapon at upgrade
        /// level 0 through the local EquipWeapon, which applies the cheat check.
        /// </summary>
        private void EquipSuperRifle() => EquipWeapon(WeaponChoice.SuperRifle, 0);
        private void EquipSuperRocketLauncher() => EquipWeapon(WeaponChoice.SuperRocketLauncher, 0);
        private void EquipSniperRifle() => EquipWeapon(WeaponChoice.SniperRifle, 0);
        private void EquipSMG() => EquipWeapon(WeaponChoice.SMG, 0);
        private void EquipShotgun() => EquipWeapon(WeaponChoice.Shotgun, 0);
        private void EquipRocketLauncher() => EquipWeapon(WeaponChoice.RocketLauncher, 0);
        private void EquipMiniGun() => EquipWeapon(WeaponChoice.MiniGun, 0);
        private void EquipRifle() => EquipWeapon(WeaponChoice.Rifle, 0);
        private void EquipFists() => EquipWeapon(WeaponChoice.Fists, 0);

        #endregion

        #endregion // Private Methods
    }
}
