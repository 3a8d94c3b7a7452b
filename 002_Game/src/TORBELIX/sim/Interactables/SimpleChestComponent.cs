/*
 * Equipment chest that opens through the interaction callbacks and then scatters weapon, equipment
 * or consumable pickups around itself. OnStart resolves the chest row from the chosen name and
 * caches its rarity and orb contents. For most chests it also rolls the contents once, using a
 * weighted draw without replacement. A chest named UserChest instead rolls one item for whoever
 * opens it. FinishInteraction sets the state to Open and then calls Spawn, which places the
 * pickups, raises both events and signals the opener. OnSpawn forwards the item list and the
 * opener's index to clients so they can play a rarity-based sound. That sound only plays once the
 * state is Open and the items are known.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Ixtarex.Aspects;
using Game;
using Ixtarex.Engine;
using Ixtarex.Templates;
using Ixtarex.Util;
using DBGame;
using SharedComponents.UserInterface.Utils;

namespace TORBELIX.sim.Interactables
{
    [Component("Interactables/Simple Equipment Chest")]
    public sealed class SimpleChestComponent : SimpleSpawnerInteractor, ISettableVisiblity
    {
        /// <summary>
        /// Backing field for the synced ChestState, so a new chest starts Closed.
        /// </summary>
        private ChestStateEnum chestState = ChestStateEnum.Closed;
        /// <summary>
        /// The ChestState setter only reacts to Closed, Opening and Open; Closing and Idle are
        /// stored but trigger no clip, effect or sound.
        /// </summary>
        public enum ChestStateEnum
        {
            Closing,
            Opening,
            Open,
            Closed,
            Idle
        }

        public delegate void ChestSpawnAction(SimpleChestComponent instance);
        public delegate void ChestSpawnOrbsAction(SimpleChestComponent instance, OrbSpawn.ID orbSpawnID);

        /// <summary>
        /// Maps each battle chest name to itself so the editor choice list shows the names. The map
        /// is rebuilt on every read, and ToDictionary throws if two rows share a name.
        /// </summary>
        [Browsable(false)]
        [TemplateIgnore(true)]
        public System.Collections.Generic.Dictionary<string, string> BattleChestTypes => World.GetDatabaseGame().m_battleChests.ToDictionary(battleChest => battleChest.m_name, battleChest => battleChest.m_name);
        
        /// <summary>
        /// Resolved to a chest row in OnStart; the value UserChest switches to the per-player roll
        /// in SpawnUserItem.
        /// </summary>
        [Ixtarex.Util.Choice("BattleChestTypes")]
        public string BattleChestSpawn { get; set; }

        /// <summary>
        /// Copied from the chest row in OnStart; it keeps its default if the name was not found.
        /// </summary>
        public Rarity Rarity { get; private set; }

        public InteractionType InteractionType => InteractionType.Chest;

        [Browsable(false)]
        [SyncReliable]
        public ChestStateEnum ChestState
        {
            get => chestState;
            set
            {
                // Clips, effects and sound run only when NotifySet returns true.
                if (NotifySet(ref chestState, value, nameof(ChestState)))
                {
                    if (Animator != null)
                    {
                        switch (chestState)
                        {
                            case ChestStateEnum.Closed:
                                Animator.CurrentClipName = "closed_state";
                                break;
                            case ChestStateEnum.Opening:
                                Animator.CurrentClipName = "open_loop";
                                // chest is null when OnStart could not find the name, so the clip
                                // still changes but no effect spawns.
                                if (chest != null)
                                {
                                    World.SpawnVFXAsync(GameObject, chest.m_openningFx);
                                }
                                break;
                            case ChestStateEnum.Open:
                                Animator.CurrentClipName = "opened_state";
                                if (chest != null)
                                {
                                    World.SpawnVFXAsync(GameObject, chest.m_openedFx);
                                }
                                // PlayOpenSound returns early until spawnItems is set.
                                // ClientPlayOpenSound therefore calls it again once the items
                                // arrive, and whichever of the two comes last plays the sound.
                                PlayOpenSound();
                                break;
                        }
                    }
                }
            }
        }
        private DBGame.OrbSpawn.ID orbSpawnID;
        private const BattleChest.ID InvalidChestId = (BattleChest.ID)(-1);

        private BattleChest.ID chestID;
        private BattleChest chest;

        /// <summary>
        /// Stays null until CalculateDrops or SpawnUserItem fills it; while null, nothing spawns
        /// and no open sound plays.
        /// </summary>
        private List<ItemDrop> spawnItems = null;
        /// <summary>
        /// SpawnUserItem hands out this same list instance, so spawnItems aliases it and the next
        /// user roll clears it.
        /// </summary>
        private readonly List<ItemDrop> userItemCache = new List<ItemDrop>(4);

        private bool IsUserChest => BattleChestSpawn == UserChestName;
        private const string UserChestName = "UserChest";

        /// <summary>
        /// Index of the player who finished the interaction; it is sent to clients, which use it as
        /// the key into PlayerLookup.
        /// </summary>
        private short interactorPlayerIndex;

        /// <summary>
        /// DropChance holds the table weight used by the roulette draw; user chest items leave it
        /// at 0.
        /// </summary>
        private struct ItemDrop
        {
            public Item.ID ID;
            public uint DropChance;
        }

        private enum ItemType : byte
        {
            Weapon,
            Consumable,
            Equipment
        }

        public event ChestSpawnAction OnChestSpawn;
        public event ChestSpawnOrbsAction OnChestOrbsSpawn;
        
        public override void StartInteraction(float interactionDuration, float remainingDuration)
        {
            ChestState = ChestStateEnum.Opening;
        }

        /// <summary>
        /// An interrupted interaction snaps the chest straight back to Closed rather than going
        /// through Closing.
        /// </summary>
        public override void SuspendInteraction(float remainingDuration)
        {
            ChestState = ChestStateEnum.Closed;
        }

        public override void FinishInteraction(GameObject interactee)
        {
            // The state becomes Open before Spawn, so the setter's PlayOpenSound sees only items
            // rolled earlier; a user chest has none yet on its first open.
            ChestState = ChestStateEnum.Open;
            Spawn(interactee);
        }

        public override void OnStart()
        {
            base.OnStart();

            var database = World.GetDatabaseGame();

            var foundChest = database.Find(BattleChestSpawn, out chestID);
            // With no matching row, chest stays null, OnSpawn is never subscribed and no contents
            // are rolled, so a later Spawn places nothing.
            if (!foundChest)
            {
                return;
            }

            chest = database.Get(chestID);
            Rarity = chest.m_rarity;
            orbSpawnID = chest.m_orbContents;

            // Paired with the unsubscribe in OnStop so a restarted component does not call OnSpawn
            // twice.
            OnChestSpawn += OnSpawn;

            // User chests roll at open time per player instead of once here.
            if (!IsUserChest)
            {
                CalculateDrops(database);
            }
        }

        public override void OnStop()
        {
            base.OnStop();

            OnChestSpawn -= OnSpawn;
        }

        /// <summary>
        /// Weighted draw without replacement. Example: weights A=50, B=30, C=20 give a total of
        /// 100. A roll of 65 passes A (partial 50) and lands in B (partial 80). B is removed and
        /// the total drops to 70, so the next draw only covers A and C.
        /// </summary>
        private void CalculateDrops(Database db)
        {
            var random = new FastRandom();
            var totalWeight = 0u;
            
            var itemCount = 0;
            var possibleDrops = new List<ItemDrop>(32);

            // Compute total weight of table
            foreach (var chestContent in db.m_chestContents)
            {
                if (chestContent.m_chest == chestID)
                {
                    totalWeight += chestContent.m_probability;
                    possibleDrops.Add(new ItemDrop {ID = chestContent.m_item, DropChance = chestContent.m_probability});
                }
            }
            
            // Choose item count for this chest
            itemCount = random.Next((int) chest.m_minItemsToSpawn, (int) chest.m_maxItemsToSpawn);
            // Clamped so a chest never asks for more distinct items than its table has rows.
            itemCount = Math.Min(possibleDrops.Count, itemCount);
            
            spawnItems = new List<ItemDrop>(itemCount);
            
            // Randomly determine contents
            for (int i = 0; i < itemCount; i++)
            {
                // Generate random number in range [0,totalWeight)
                var randomInt = random.Next((int) totalWeight);
                var partialWeight = 0u;

                foreach (var item in possibleDrops)
                {
                    // Like a roulette, the size of each pocket is based on it's weight
                    // Here we sum them up until we reach the first pocket whose sum is larger than the random number
                    partialWeight += item.DropChance;
                    if (randomInt < partialWeight)
                    {
                        // Add the drop to the final list and remove it from the table and its total weight
                        spawnItems.Add(item);
                        // Subtracting the weight keeps totalWeight equal to the sum of the
                        // remaining entries, so the next roll still falls inside some pocket.
                        totalWeight -= item.DropChance;
                        possibleDrops.Remove(item);
                       
                        // The break right after Remove stops the foreach before it advances over
                        // the modified list, which would otherwise throw
                        // InvalidOperationException.
                        break;
                    }
                }
            }
        }

        public void Spawn(GameObject interactor)
        {
            // A disabled chest still opens visually but spawns nothing and raises no events.
            if (!Enabled)
            {
                return;
            }

            PlayerRecordComponent spawningPlayer = null;
            var session = World.GetGlobalComponent<GameplaySessionComponent>();
            
            var player = interactor.GetComponent<Player>();
            var foundPlayer = session.PlayerRecords.TryGetValue(player.ID, out spawningPlayer);
            // Interactors without a session record get nothing: no items, no events and no signal.
            if (!foundPlayer)
            {
                return;
            }

            interactorPlayerIndex = player.Index;

            if (IsUserChest)
            {
                // Replaces spawnItems on every open, so each opener of a user chest gets a fresh
                // roll.
                spawnItems = SpawnUserItem(spawningPlayer);
            }

            // Items are placed before the events fire. OnChestSpawn reaches OnSpawn, which pushes
            // the item list to clients.
            SpawnItems(spawningPlayer);
            OnChestOrbsSpawn?.Invoke(this, orbSpawnID);

            OnChestSpawn?.Invoke(this);
            
            SignalSpawn(player.ID);
        }

        [ServerResponse]
        private void SignalSpawn(string playerId)
        {
            // When ShouldInvoke is true, the call is forwarded only to the opener's own channel
            // and the method returns. The lines below run on the receiving side and record the
            // open only for the local player.
            var call = RemoteCall();
            
            var session = World.GetGlobalComponent<GameplaySessionComponent>();
            if (call.ShouldInvoke)
            {
                var records = session.PlayerRecords[playerId];
                var connection = records.Server.Connection;
                // Without a connection the signal is silently dropped.
                if (connection != null)
                {
                    var channel = connection.GetChannel();
                    call.InvokeFor(channel, playerId);
                }

                return;
            }

            if (playerId == session.LocalPlayer.ID)
            {
                var tracking = World.GetGlobalComponent<GameTrackingComponent>();
                tracking.TrackAggregateChestOpen(BattleChestSpawn);
            }
        }

        private void OnSpawn(SimpleChestComponent instance)
        {
            ClientPlayOpenSound(spawnItems, interactorPlayerIndex);
        }

        [Remote(RemoteAttribute.Permission.Server, RemoteAttribute.Permission.Client)]
        private void ClientPlayOpenSound(List<ItemDrop> itemsToSpawn, short playerIdx) 
        {
            // When CheckAndInvoke returns true the call has been sent on to clients; only the
            // receiving side stores the values and plays the sound.
            if (RemoteCall().CheckAndInvoke(itemsToSpawn, playerIdx))
            {
                return;
            }

            // Stored so that, if the Open state syncs after this call, the setter's PlayOpenSound
            // still finds the items.
            spawnItems = itemsToSpawn;
            interactorPlayerIndex = playerIdx;
            PlayOpenSound();
        }

        private void PlayOpenSound()
        {
            if (ChestState != ChestStateEnum.Open)
            {
                return;
            }
            
            if (spawnItems == null)
            {
                return;
            }

            var playerManager = World.GetGlobalComponent<PlayerManagerComponent>();
            var player = playerManager.PlayerLookup[interactorPlayerIndex];
            if (player == null)
            {
                return;
            }
            
            bool foundGear = false;
            bool foundWeapons = false;

            var db = World.GetDatabaseGame();
            // A weapon match sets foundGear and ends the scan; an equipment match sets
            // foundWeapons and the scan continues. Both flags go to PlayOpenChestSound together
            // with the rarity.
            foreach (var itemDrop in spawnItems)
            {
                if (db.Find(itemDrop.ID, out DBGame.Weapon.ID weaponID))
                {
                    foundGear = true;
                }
                else if (db.Find(itemDrop.ID, out EquipmentItem.ID equipId))
                {
                    foundWeapons = true;
                }

                if (foundGear)
                {
                    break;
                }
            }
            
            player.PlayOpenChestSound(Rarity, foundGear, foundWeapons);
        }

        /// <summary>
        /// Uses the level of the gear entry with the item's name in the player's profile, or 0 when
        /// there is no profile or no such entry; that level then selects the concrete weapon,
        /// equipment or consumable row.
        /// </summary>
        private uint SelectLevelForItem(Item.ID itemID, PlayerRecordComponent prc, Database db)
        {
            var itemName = db.Get(itemID).m_name;

            TORBELIXPlayerProfileComponent.GearItem gearItem = null;
            prc.Server.Profile?.Gear.TryGetValue(itemName, out gearItem);

            if (gearItem != null)
            {
                return (uint)gearItem.Level;
            }

            return 0;
        }

        private List<ItemDrop> SpawnUserItem(PlayerRecordComponent user)
        {
            var db = World.GetDatabaseGame();
            var itemsToSpawn = userItemCache;
            itemsToSpawn.Clear();

            var profile = user.Server.Profile;
            // The first-day filter is true only when a profile exists and its D1ContentUnlocked is
            // false.
            var isFirstDay = profile != null ? !profile.D1ContentUnlocked : false;
            var drops = db.m_betaUserChestDrops
                .Where(x => x.m_isBot == user.IsBot && x.m_isFirstDay == isFirstDay)
                .ToArray();

            // One entry is picked by the index RandomUtils.GetNumber returns for the filtered
            // rows.
            var ind = RandomUtils.GetNumber(drops.Length);

            var itemId = drops[ind].m_item;
            itemsToSpawn.Add(new ItemDrop()
            {
                ID = itemId
            });
            return itemsToSpawn;
        }

        private void SpawnItems(PlayerRecordComponent spawningPlayer)
        {
            if (spawnItems == null)
            {
                return;
            }

            var db = World.GetDatabaseGame();
            var dropConfig = new TORBELIX.utils.DropConfig(db.Get(db.m_globalPickupDropVariables.m_chestDropConfig));

            // Drop offsets are requested for exactly spawnItems.Count items and consumed one per
            // item; the using block disposes the enumerator.
            using (var dropLocations = dropConfig.CalculateDrops(spawnItems.Count).GetEnumerator())
            {
                foreach (var item in spawnItems)
                {
                    dropLocations.MoveNext();
                    // Offsets are in the chest's local frame and are rotated by its world
                    // rotation, so drops follow the chest's facing.
                    var dropLocation = GameObject.WorldRotation * dropLocations.Current;

                    var itemLevel = SelectLevelForItem(item.ID, spawningPlayer, db);
                    // Lookup order is weapon, then equipment, then consumable at the chosen level.
                    // No match throws, which stops the remaining spawns and skips the events in
                    // Spawn.
                    if (db.Find(item.ID, itemLevel, out DBGame.Weapon.ID weaponID))
                    {
                        Spawn(weaponID, dropLocation);
                    }
                    else if (db.Find(item.ID, itemLevel, out EquipmentItem.ID equipId))
                    {
                        Spawn(equipId, dropLocation);
                    }
                    else if (db.Find(item.ID, itemLevel, out DBGame.Consumable.ID consumableID))
                    {
                        Spawn(consumableID, dropLocation);
                    }
                    else
                    {
                        throw new ArgumentOutOfRangeException();
                    }
                }
            }
        }

        private void Spawn(DBGame.Weapon.ID weaponID, Vector3 positionOffset)
        {
            // Each overload spawns the named pickup object at the chest position plus the offset,
            // then attaches the matching pickup component carrying the ID.
            var weaponPickup = PickupSpawnerUtils.SpawnObject("weaponPickup", World, GameObject.WorldPosition + positionOffset);
            var component = weaponPickup.AddComponent<WeaponPickupComponent>();
            component.WeaponID = weaponID;
        }

        private void Spawn(DBGame.Consumable.ID consumableID, Vector3 positionOffset)
        {
            var pickup = PickupSpawnerUtils.SpawnObject("consumablePickup", World, GameObject.WorldPosition + positionOffset);
            var component = pickup.AddComponent<ConsumablePickupComponent>();
            component.ConsumableID = consumableID;
        }

        private void Spawn(EquipmentItem.ID equipmentID, Vector3 positionOffset)
        {
            var equipmentpickup = PickupSpawnerUtils.SpawnObject("equipmentPickup", World, GameObject.WorldPosition + positionOffset);
            var component = equipmentpickup.AddComponent<EquipmentPickupComponent>();
            component.EquipmentItemID = equipmentID;
        }

        /// <summary>
        /// With no Animator, the state changes but the clip, the effects and the setter's open
        /// sound all stay off.
        /// </summary>
        public EmbeddedAnimatorComponent Animator { get; set; } = null;

        [Browsable(false)]
        public bool Independent { get; set; } = false;

        private GameObject visualsObject;
        /// <summary>
        /// Looks up the Visuals child lazily and caches it; while it is missing, every access
        /// searches again.
        /// </summary>
        private GameObject VisualsObject
        {
            get
            {
                if (visualsObject == null)
                {
                    visualsObject = GameObject.GetChildByName("Visuals");
                }

                return visualsObject;
            }
        }

        public bool CanBeOccludedByTerrain => false;

        /// <summary>
        /// Visibility toggles only the Visuals child, so the chest object itself and its
        /// interaction stay enabled.
        /// </summary>
        public void SetVisibility(bool visible)
        {
            if (VisualsObject != null)
            {
                VisualsObject.Enabled = visible;
            }
        }

        public bool IsVisible => VisualsObject.Enabled;

        public Vector3 FocalPoint => GameObject.WorldPosition;
    }
}
