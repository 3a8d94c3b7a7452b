/*
 * Keeps the networked record of one player: name, host flag, kills, death data, spectator state,
 * energy and sponsor values, mostly marked [SyncReliable] and written through NotifySet. OnCreate
 * looks up the gameplay session and player manager and registers the record. The Energy,
 * SponsorItems and SponsorScore setters call back into those components on change. Because the
 * player's object may sync before its controllable component, the SyncedObject setter listens for
 * added child components until an IControllable appears, then raises OnClientControllableSynced
 * through World.Context. A ServerRemoved flag is polled each constant update to hand the record to
 * the player manager for destruction.
 */
using Ixtarex;
using Ixtarex.Engine;
using Ixtarex.Engine.PhysX;
using Ixtarex.Recast;
using Ixtarex.Templates;
using TORBELIX;
using TORBELIX.sim;
using Game.Components.Sim;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace Game
{
    [Component("Online/PlayerRecord", false)]
    public class PlayerRecordComponent : Ixtarex.Engine.Component
	{
        /// <summary>
        /// Written only through the SyncedObject setter, so the AnyChildComponentAdded subscription
        /// always follows whichever object is current.
        /// </summary>
        private GameObject syncedObject;

        public string fedId;

        #region SERVER

        public class ServerData
        {
            public Connection Connection;
            public TORBELIXPlayerProfileComponent Profile;
            /// <summary>
            /// Each new ServerData starts in the Connecting state.
            /// </summary>
            public ClientConnectionState State = ClientConnectionState.Connecting;
        }

        private ServerData server = new ServerData();

        #endregion

        #region CLIENT

        public class ClientData
        {
            
        }

        private ClientData client = new ClientData();

        #endregion

        /// <summary>
        /// Both stay null until OnCreate runs, and the Energy, SponsorItems and SponsorScore
        /// setters dereference them, so those setters must not fire before creation.
        /// </summary>
        GameplaySessionComponent gameplay;
        PlayerManagerComponent playerManager;

        // Triggered when the synced controllable is set/valid
        public event Action<PlayerRecordComponent, IControllable> OnClientControllableSynced;

        public ServerData Server { get { return server; } }
        public ClientData Client { get { return client; } }

        // Each player will have something once they've spawned in
        public IControllable Player
        {
            get
            {
                // A Player component wins over a GhostComponent. The result is null when
                // SyncedObject is null or carries neither component.
                return (IControllable)SyncedObject?.GetComponent<Player>() ?? SyncedObject?.GetComponent<GhostComponent>();
            }
        }

        // Player controllable object is auto-added to this object
        [SyncReliable]
        public GameObject SyncedObject
		{
            get => syncedObject;
            set
			{
                // Unhook old listener
                var oldSyncedObject = syncedObject;
                // The old object is captured first because NotifySet overwrites the field.
                // Rehooking happens only when NotifySet reports a change, so assigning the same
                // object twice does not subscribe twice.
                if (NotifySet(ref syncedObject, value) )
                {
                    if (oldSyncedObject != null)
                        oldSyncedObject.AnyChildComponentAdded -= OnSyncedObjectChildComponentAdded;

                    // Hook up to property listener, game objs are not guaranteed to sync immediately
                    if (syncedObject != null && !CheckForControllableSynced())
                        syncedObject.AnyChildComponentAdded += OnSyncedObjectChildComponentAdded;
                }
            }
		}

        // Returns the players ID actually used by most of the game
        public string ID { get { return Player?.ID; } }

        [SyncReliable]
        public string Username { get { return playerName; } set { NotifySet(ref playerName, value); } }
        string playerName;

        [SyncReliable]
        public bool IsHost { get { return isHost; } set { NotifySet(ref isHost, value); } }
        bool isHost;

        /// <summary>
        /// Reads Player without a null check, so it needs SyncedObject to carry a Player or
        /// GhostComponent.
        /// </summary>
        public bool IsAlive { get { return Player.IsAlive; } }

        [SyncReliable]
        public bool IsConnected { get { return isConnected; } set { NotifySet(ref isConnected, value); } }
        bool isConnected;

        [SyncReliable]
        public int Rank { get { return rank; } set { NotifySet(ref rank, value); } }
        int rank;

        [SyncReliable]
        public bool FirstTime { get { return firstTime; } set { NotifySet(ref firstTime, value); } }
        bool firstTime;

        [SyncReliable]
        public List<DBGame.BodyPart> BodyParts { get { return bodyParts; } set { NotifySet(ref bodyParts, value); } }
        List<DBGame.BodyPart> bodyParts;

        [SyncReliable]
        public float TimeOfDeath { get { return timeOfDeath; } set { NotifySet(ref timeOfDeath, value); } }
        float timeOfDeath;
        
        [SyncReliable]
        public bool IsBot { get { return isBot; } set { NotifySet(ref isBot, value); } }
        bool isBot;

        [SyncReliable]
        public string KilledByID { get { return killedByID; } set { NotifySet(ref killedByID, value); } }
        string killedByID;

        [SyncReliable]
        public DBGame.Weapon.ID KilledByWeaponID { get { return killedByWeaponID; } set { NotifySet(ref killedByWeaponID, value); } }
        DBGame.Weapon.ID killedByWeaponID;

        [SyncReliable]
        public string SpectatingID { get { return spectatingID; } set { NotifySet(ref spectatingID, value); } }
        string spectatingID;
        
        [SyncReliable]
        public int Kills { get { return kills; } set { NotifySet(ref kills, value); } }
        int kills;

        [SyncReliable]
        public bool IsCurrentSpectator { get { return isCurrentSpectator; } set { NotifySet(ref isCurrentSpectator, value); } }
        bool isCurrentSpectator;

        [SyncReliable]
        public bool StartedAsSpectator {
            get
            {
                return startedAsSpectator;
            }

            set
            {
                // Setting true also makes IsCurrentSpectator true. Setting false leaves
                // IsCurrentSpectator as it was, so a player who started as spectator keeps
                // spectating until IsCurrentSpectator itself is cleared.
                if(value)
                    IsCurrentSpectator = value;
                NotifySet(ref startedAsSpectator, value);
            }
        } 
        bool startedAsSpectator;

        /// <summary>
        /// Unlike the neighbouring properties, this one carries no [SyncReliable] attribute.
        /// </summary>
        public TORBELIXPlayerProfileComponent.GearItem[] EquippedGear
        {
            get { return equippedGear; }
            set { NotifySet(ref equippedGear, value); }
        }
        TORBELIXPlayerProfileComponent.GearItem[] equippedGear;

        [SyncReliable]
        public int Energy
		{
			get { return energy; }
			set
			{
				// The player manager hears about energy only when the value actually changes.
				if (NotifySet(ref energy, value))
					playerManager.OnPlayerRecordEnergyUpdated(this);
			}
		}
		int energy;

		[SyncReliable]
		public List<DBGame.SponsorItem.ID> SponsorItems
        {
            get { return sponsorItems; }
            set
            {
                if (NotifySet(ref sponsorItems, value))
                    gameplay.OnSponsorItemsUpdated(this);
            }
        }
        /// <summary>
        /// Starts as an empty list, so readers get a non-null list before any sync arrives.
        /// </summary>
        List<DBGame.SponsorItem.ID> sponsorItems = new List<DBGame.SponsorItem.ID>();

		[SyncReliable]
		public int SponsorScore
		{
			get { return sponsorScore; }
			set
			{
				if (NotifySet(ref sponsorScore, value))
					gameplay.OnSponsorScoreUpdated(this);
			}
		}
		int sponsorScore;

		[SyncReliable]
        public bool ServerRemoved { get { return _ServerRemoved; } set { NotifySet(ref _ServerRemoved, value); } }
        bool _ServerRemoved = false;

        /// <summary>
        /// A record can be spectated only while its owner is not spectating.
        /// </summary>
        public bool IsSpectatable => !IsCurrentSpectator;

        public override void OnStop()
        {
            // Cleanup
            if (Player != null)
            {
                // The entry is keyed by ID, which comes from Player, so without a controllable
                // there is no key to remove.
                playerManager.PlayerRecords.Remove(ID);
            }
        }

        protected override void OnCreate()
		{
			base.OnCreate();

            // The global components are fetched before registering, so callbacks triggered by
            // OnClientPlayerRecordCreated can already use them through this record.
            gameplay = World.GetGlobalComponent<GameplaySessionComponent>();
            playerManager = World.GetGlobalComponent<PlayerManagerComponent>();
            playerManager.OnClientPlayerRecordCreated(this);
		}

        protected override void OnDestroy()
        {
            base.OnDestroy();

            // Drops the subscription in case no controllable ever arrived, so a destroyed record
            // no longer receives component events.
            if (syncedObject != null)
                syncedObject.AnyChildComponentAdded -= OnSyncedObjectChildComponentAdded;
        }

        public override void OnConstantUpdate()
        {
            base.OnConstantUpdate();

            if (_ServerRemoved)
            {
                // The flag is cleared before DestroyPlayer runs, so each time it is set true,
                // destruction is requested once. ID may be null here if no controllable is
                // attached.
                _ServerRemoved = false;
                World.GetGlobalComponent<PlayerManagerComponent>().DestroyPlayer(ID, this);
            }
        }

        /// <summary>
        /// Invoked for components added anywhere under the watched object. Only direct additions to
        /// syncedObject itself are acted on.
        /// </summary>
        void OnSyncedObjectChildComponentAdded(object sender, ComponentListItemArgs args)
        {
            // Only check the object we're watching
            if (args.GameObject == syncedObject)
            {
                // Only interested in IControllables being added
                if (args.Component is IControllable)
                {
                    // As soon as we find one, we can unhook our lisetner
                    if (CheckForControllableSynced())
                        syncedObject.AnyChildComponentAdded -= OnSyncedObjectChildComponentAdded;
                }
            }
        }

        /// <summary>
        /// Scans syncedObject's components and stops at the first IControllable. It returns true
        /// after queuing the event, and false when syncedObject is null or holds no controllable.
        /// </summary>
        bool CheckForControllableSynced()
        {
            if (syncedObject != null)
            {
                foreach (var c in syncedObject.Components)
                {
                    if (c is IControllable controllable)
                    {
                        // The event is posted through World.Context rather than invoked inline, so
                        // subscribers run later, outside the setter or component-added callback
                        // that triggered the check.
                        World.Context.Post(x =>
                        {
                            OnClientControllableSynced?.Invoke(this, controllable);
                        }, null);
                        return true;
                    }
                }
            }
            return false;
        }
    }
}
