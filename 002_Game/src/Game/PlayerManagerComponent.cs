using System;
using System.Collections.Generic;
using System.Linq;
using Ixtarex.Engine;
using SharedComponents.UserInterface;
using TORBELIX.sim;
using UserInterface;

namespace Game
{
    /// <summary>
    /// Keeps the match's players: each player record by its player's ID once the player it
    /// controls has arrived, the players by their index, the local user's player, and the object
    /// that holds the real (not ghost) players. Tells listeners when the local user's player is
    /// synced, and the HUD when the local user's sponsor energy changes.
    /// </summary>
    public class PlayerManagerComponent : Component
    {
        private const string RealPlayersName = "RealPlayers";

        public Dictionary<string, PlayerRecordComponent> PlayerRecords { get; } = new Dictionary<string, PlayerRecordComponent>();

        public Dictionary<short, Player> PlayerLookup { get; } = new Dictionary<short, Player>();

        /// <summary>The controllable of the local user's record; null until it has synced.</summary>
        public IControllable LocalPlayer { get; private set; }

        /// <summary>The object under which the real players are created.</summary>
        public GameObject RealPlayersContainer { get; private set; }

        public int HumanPlayersCount
        {
            get { return PlayerRecords.Values.Count(x => !x.IsBot); }
        }

        /// <summary>The local user's record, its old controllable and its new one.</summary>
        public event Action<PlayerRecordComponent, IControllable, IControllable> OnClientLocalControllableSynced;

        protected override void OnCreate()
        {
            base.OnCreate();
            RealPlayersContainer = GameObject.GetChildByName(RealPlayersName) ?? GameObject.AddGameObject(null, RealPlayersName);
        }

        public void OnClientPlayerRecordCreated(PlayerRecordComponent record)
        {
            record.OnClientControllableSynced += OnRecordControllableSynced;
        }

        /// <summary>
        /// A ghost created on this client. The manager keeps its players through their records, and a ghost reaches
        /// it the same way (its record's controllable, OnRecordControllableSynced): nothing more is kept here.
        /// </summary>
        public void OnGhostClientGhostCreated(global::Game.Components.Sim.GhostComponent ghost)
        {
        }

        /// <summary>
        /// Server: joins the user of connection to the match. Its record keeps the connection and the user's
        /// profile; its player, named by the user's credential (the player's ID), is made under the real players.
        /// This world's user who chose the Spectator role (the marker that OnlineSetupComponent keeps on the root from
        /// the home level) joins as a spectator: its record started as one, and its controllable is a ghost of its
        /// character, over the map (the start area's bounds), beside the players.
        /// </summary>
        public PlayerRecordComponent AddPlayer(Connection connection)
        {
            string id = connection.Credential.FormattedCredential;
            var record = GameObject.AddGameObject(null, "Record " + id).AddComponent<PlayerRecordComponent>();
            record.Server.Connection = connection;
            record.Server.Profile = World.GetProfileComponent(connection.FedId) as TORBELIXPlayerProfileComponent;
            record.fedId = connection.FedId.FormattedCredential;
            record.Username = record.Server.Profile?.PlayerName;
            record.IsConnected = true;
            record.BodyParts = CharacterDatabase.GetPartsFromProfile(World.GetDatabaseGame(), record.Server.Profile);
            if (IsLocal(id) && World.Root.GetChildByName(OnlineSetupComponent.SpectatorModeGameObjectName) != null)
            {
                record.StartedAsSpectator = true;
                var ghost = GameObject.AddGameObject(null, id).AddComponent<global::Game.Components.Sim.GhostComponent>();
                ghost.ID = id;
                ghost.FedID = record.fedId;
                ghost.BodyParts = record.BodyParts;
                ghost.MapBounds = World.GetGlobalComponent<GameplaySessionComponent>().GetStartAreaAllBounds();
                record.SyncedObject = ghost.GameObject;
                return record;
            }
            var player = RealPlayersContainer.AddGameObject(null, id).AddComponent<Player>(record.BodyParts, (short)PlayerLookup.Count);
            player.FedID = record.fedId;
            player.Died += OnPlayerDied;
            record.SyncedObject = player.GameObject;
            return record;
        }

        /// <summary>
        /// Server: the level's bots at the start (its LevelConfigComponent's counts by behaviour), each a player beside
        /// the real players (not among them: a bot takes the first of those as the human), with its normal behaviour and
        /// the beginner one at its place (else the normal one), played by a BotPlayerController (autoplay); its record is
        /// a bot's.
        /// </summary>
        public void AddBots()
        {
            var config = World.GetGlobalComponent<global::Game.Components.Sim.LevelConfigComponent>();
            if (config == null)
                return;
            config.InitBehaviourData();
            config.InitBehaviourDataBeginner();
            for (int i = 0; i < config.behaviourArray.Length; i++)
            {
                string id = "Bot " + i;
                var record = GameObject.AddGameObject(null, "Record " + id).AddComponent<PlayerRecordComponent>();
                record.IsBot = true;
                record.Username = id;
                record.BodyParts = CharacterDatabase.GetPartsFromProfile(World.GetDatabaseGame(), null);
                var player = GameObject.AddGameObject(null, id).AddComponent<Player>(record.BodyParts, (short)PlayerLookup.Count);
                player.BotBehaviourTypeNormal = config.behaviourArray[i];
                player.BotBehaviourTypeBeginner = i < config.behaviourArrayBeginner.Length ? config.behaviourArrayBeginner[i] : config.behaviourArray[i];
                player.IsBot = true;
                player.Autoplay = true;
                player.Died += OnPlayerDied;
                record.SyncedObject = player.GameObject;
            }
        }

        /// <summary>Server: a player's death is a kill of the player whose damage dealt it; the fallen player's record
        /// keeps who killed it and with which weapon.</summary>
        private void OnPlayerDied(Player player, DamageSource? source)
        {
            if (source?.Instigator is IControllable killer && killer != player && PlayerRecords.TryGetValue(killer.ID, out var record))
            {
                record.Kills++;
                PlayerRecords[player.ID].KilledByWeaponID = source.Value.WeaponID;
                PlayerRecords[player.ID].KilledByID = killer.ID;
            }
        }

        /// <summary>
        /// Client: a fallen player's line in the kill feed, from its record, whose killer and weapon the server sets
        /// as the player falls; read in the next frame, once all the values that the server sent with the death are in.
        /// </summary>
        private void OnClientPlayerDied(Player player, DamageSource? source)
        {
            World.Context.Post(x =>
            {
                if (PlayerRecords.TryGetValue(player.ID, out var victim) && victim.KilledByID != null && PlayerRecords.TryGetValue(victim.KilledByID, out var killer))
                {
                    var db = World.GetDatabaseGame();
                    this.GetBridge<GameBridgeComponent>()?.AddKillMessage(victim.Username, killer.Username, db.Get(db.Get(victim.KilledByWeaponID).m_weaponDetails).m_icon);
                }
            }, null);
        }

        public void AddPlayerToLookup(Player player)
        {
            PlayerLookup[player.Index] = player;
        }

        public void OnPlayerRecordEnergyUpdated(PlayerRecordComponent record)
        {
            if (IsLocal(record.ID))
            {
                this.GetBridge<GameBridgeComponent>()?.SetEnergy(record.Energy);
            }
        }

        /// <summary>Forgets a removed player and destroys its record's object.</summary>
        public void DestroyPlayer(string id, PlayerRecordComponent record)
        {
            if (id != null)
            {
                PlayerRecords.Remove(id);
            }

            foreach (var entry in PlayerLookup.Where(x => x.Value.ID == id).ToList())
            {
                PlayerLookup.Remove(entry.Key);
            }

            if (LocalPlayer != null && LocalPlayer.ID == id)
            {
                LocalPlayer = null;
            }

            record.GameObject.Destroy();
        }

        private void OnRecordControllableSynced(PlayerRecordComponent record, IControllable controllable)
        {
            PlayerRecords[controllable.ID] = record;
            if (!World.IsServer() && controllable is Player player)
                player.Died += OnClientPlayerDied;
            if (IsLocal(controllable.ID))
            {
                var oldControllable = LocalPlayer;
                LocalPlayer = controllable;
                if (!World.IsServer())
                    (controllable as Player)?.UpdateControllers();
                OnClientLocalControllableSynced?.Invoke(record, oldControllable, controllable);
            }
        }

        private bool IsLocal(string id)
        {
            return id != null && World.GetClient()?.Session()?.Credential.FormattedCredential == id;
        }
    }
}
