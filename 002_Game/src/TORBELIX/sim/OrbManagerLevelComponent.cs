/*
 * Runs a level's orbs and footprints. When a player's position updates, it collects nearby
 * uncollected orbs and may lay a footprint. A player's death or a chest's spawn event scatters new
 * orbs on the ground. Each orb takes an index from a shared counter and gets an entry in a lookup.
 * Server-side work goes into three per-tick lists of spawned orbs, collections and footprints.
 * OnConstantUpdate replays these lists through the client-side methods and then replaces them.
 * OnCreate must run before the update methods, since it fetches the collision provider, the
 * spatial tree and the gameplay session and allocates the lists.
 */
using Ixtarex.Engine;

using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

using Newtonsoft.Json;
using Ixtarex.Recast;

using Game;
using DBGame;
using Ixtarex.Collections;
using TORBELIX.sim.Interactables;

using DBGameOrb = DBGame.Orb;
using CategoryAttribute = System.ComponentModel.CategoryAttribute;

namespace TORBELIX.sim
{
    [ Ixtarex.Engine.Component ( "Orbs/OrbManagerLevelComponent" ) ]
    public sealed class  OrbManagerLevelComponent : SpatialObjectManager<Orb>
    {
        /// <summary>
        /// Name of the root child that holds every orb object; OnCreate reuses an existing child
        /// with this name before creating one.
        /// </summary>
        const string                                                                ORBS = "Orbs";
        /// <summary>
        /// Name of the root child that holds every footprint object; it is found or created the
        /// same way as the orbs container.
        /// </summary>
        const string                                                                FOOTPRINTS = "Footprints";

        public float                                                                VisionRadius { get; set; } = 30.0f;

        // ---------------------------------------------

        const string                                                                OnDeathCategoryLabel = "OnDeath";
        /// <summary> Max orbs that can be dropped on death, well the guaranteed ones, % can drop up to 1 more </summary>
        [ CategoryAttribute ( OnDeathCategoryLabel ) ]
        public uint                                                                 OnDeathMaxOrbsDropped { get; set; } = 8;

        /// <summary> Min distance between orbs to collect (spawn) </summary>
        [ CategoryAttribute( OnDeathCategoryLabel ) ]
        public float                                                                OnDeathOrbDistance { get; set; } =  4.0f;

        // ---------------------------------------------

        const string                                                                ChestCategoryLabel = "Chest";

        /// <summary> Max orbs that can be dropped from chests</summary>
        [ CategoryAttribute ( ChestCategoryLabel ) ]
        public uint                                                                 ChestMaxOrbsDropped { get; set; } = 8;

        /// <summary> Min distance between orbs to collect ( spawn ) </summary>
        [ CategoryAttribute ( ChestCategoryLabel ) ]
        public float                                                                ChestOrbDistance { get; set; } = 4.0f;
        
        /// <summary> Total arc angle used when chests deploy orbs </summary>
        [ CategoryAttribute ( ChestCategoryLabel ) ]
        public Angle                                                                ChestOrbYawCone { get; set; } = Angle.FromDegrees(120);

        // ---------------------------------------------

        const string                                                                CollectLabel = "Collect";

        /// <summary> This is just a default value in case it doesn't exist in the balancing db </summary>
        [ CategoryAttribute ( CollectLabel ) ]
        public float                                                                DirectionChangeFactor { get; set; } = 3f;

        /// <summary> This is just a default value in case it doesn't exist in the balancing db </summary>
        [ CategoryAttribute ( CollectLabel ) ]
        public float                                                                Speed { get; set; } = 5f;

        // ---------------------------------------------

        const string                                                                SpawnLabel = "Spawning";

        /// <summary> Min lateral speed during spawning at the end of the parabola </summary>
        [ CategoryAttribute ( SpawnLabel ) ]
        public float                                                                SpawnMinSpeed { get; set; } = 8f;
        
        

        /// <summary>
        /// Maps each orb's Index to the orb; Add fills it, and CollectOrbsOnClients uses it to turn
        /// a recorded index back into an orb.
        /// </summary>
        Dictionary< int, Orb >                                                      orbIndexLookup = new Dictionary< int, Orb >();
        /// <summary>
        /// Set in OnCreate and used to look up players by index when replaying collections and
        /// footprints; OnDestroy checks it for null before using it.
        /// </summary>
        GameplaySessionComponent                                                    gameplay = null;

        /// <summary> List of all the IDs of collected orbs for the last simulation tick</summary>
        List< OrbCollectNetworkData >                                               collectedOrbIndexes;
        /// <summary> List of all the dynamically generated orbs for the last simulation tick</summary>
        List< OrbSpawnNetworkData >                                                 newDynamicOrbs;
        /// <summary> List of all the IDs of footprints spawned in the last simulation tick</summary>
        List< OrbFootprintNetworkData >                                             newFootprintsSpawned;

        GameObject                                                                  allOrbsContainer;
        GameObject                                                                  allFootprintContainer;
        

        /// <summary>
        /// Source of orb indices, read only through NextOrbIndex.
        /// </summary>
        int                                                                         orbCounter = 0;
        
        /// <summary>
        /// Physics provider used for ground snapping and footprint raycasts; OnCreate throws if the
        /// world has none.
        /// </summary>
        ICollisionHandler                                                           collision = null;

        FastRandom                                                                  rng = new FastRandom();

        

        /// <summary>
        /// Per-player footprint timing and last position, created the first time SpawnFootprints
        /// runs for that player.
        /// </summary>
        Dictionary<Player, OrbFootprintServerSpawnData>                             footprintSpawnData = new Dictionary<Player, OrbFootprintServerSpawnData>();
        /// <summary>
        /// Footprints currently alive; DestroyExpiredFootprints ages them every OnUpdate.
        /// </summary>
        List<OrbFootprint>                                                          spawnedFootprints = new List<OrbFootprint>();
        /// <summary>
        /// Scratch list for footprints found expired during one pass, so spawnedFootprints is not
        /// changed while it is being enumerated.
        /// </summary>
        List<OrbFootprint>                                                          expiredFootprints = new List<OrbFootprint>();

        SpatialPartitionBaseComponent                                               gameTree;

        /// <summary>
        /// Reused buffer for proximity queries, created lazily with room for 32 and cleared after
        /// each use.
        /// </summary>
        List<Orb>                                                                   orbInProximityLocalCache;

        /// <summary>
        /// Post-increment, so the first orb gets index 0 and each read advances the counter; read
        /// it only when an orb really needs a new index.
        /// </summary>
        int                                                                         NextOrbIndex => orbCounter++;

        public int                                                                  GetNextInstanceID() => this.World.FindSimInstanceManager().GetNextInstanceID();


        public OrbManagerLevelComponent ()
            : base ( 1024 )
        {

        }

        /// <summary>
        /// Every orb, whether registered, server-spawned or client-spawned, passes through here, so
        /// it gets a unique index and a lookup entry. Adding an index twice to the dictionary would
        /// throw, which the counter prevents.
        /// </summary>
        public override Orb Add()
        {
            Orb orb = base.Add();
            orb.Index = NextOrbIndex;

            orbIndexLookup.Add( orb.Index, orb );
            return orb;
        }

        /// <summary>
        /// Creates an orb from a database entry at a fixed position, with no spawn motion and
        /// without recording it for clients.
        /// </summary>
        public void RegisterOrb ( DBGameOrb.ID id, Vector3 pos )
        {
            Orb orb = Add();
            OrbRegisterData data = new OrbRegisterData ( )
            {
                Orb = this.World.GetDatabaseGame() .Get( id ),
                WorldPosition = pos
            };
            // Uses the containers, collision and gameTree set in OnCreate, so this is only valid
            // after OnCreate.
            orb.Init ( collision, gameTree, GetNextInstanceID(), allOrbsContainer, data );
        }

        public override void OnStart ()
        {
            base.OnStart();

            // Chests and players that already exist are hooked by hand, because the group events
            // below only report components added later.
            foreach(SimpleChestComponent chest in World.EnumerateActiveComponents<SimpleChestComponent>())
            {
                ChestAdded(chest, World.GetGroup<SimpleChestComponent>());
            }

            foreach(Player player in World.EnumerateActiveComponents<Player>())
            {
                PlayerAdded(player, World.GetGroup<Player>());
            }

            ComponentGroup chestGroup  = World.GetGroup<SimpleChestComponent>();
            ComponentGroup playerGroup = World.GetGroup<Player>();
            // Subscribed after the manual pass, so a component is not hooked twice by both routes.
            chestGroup .ComponentAdded   += ChestAdded;
            chestGroup .ComponentRemoved += ChestRemoved;
            playerGroup.ComponentAdded   += PlayerAdded;
            playerGroup.ComponentRemoved += PlayerRemoved;
        }

        public override void OnStop ()
        {
            base.OnStop();

            ComponentGroup chestGroup  = World.GetGroup<SimpleChestComponent>();
            ComponentGroup playerGroup = World.GetGroup<Player>();
            chestGroup .ComponentAdded   -= ChestAdded;
            chestGroup .ComponentRemoved -= ChestRemoved;
            playerGroup.ComponentAdded   -= PlayerAdded;
            playerGroup.ComponentRemoved -= PlayerRemoved;
        }

        public override void OnConstantUpdate ()
        {
            base.OnConstantUpdate();
            // Each batch is flushed once per constant update and then swapped for a new list, so
            // the next tick records into an empty list while the flushed list is not touched
            // again.
            if(newDynamicOrbs .Any ())
            {
                // save old ones before we lose the data
                SpawnOrbsOnClients(newDynamicOrbs);

                // reset the list
                newDynamicOrbs = new List<OrbSpawnNetworkData>();
            }
            
           
            // Replays the recorded collections. On the same world, Collect returns early for orbs
            // already marked collected, so no new entries are added to this list while it is
            // replayed.
            if(collectedOrbIndexes.Any())
            {
                CollectOrbsOnClients(collectedOrbIndexes);

                collectedOrbIndexes = new List<OrbCollectNetworkData>();
            }

            if (newFootprintsSpawned.Any())
            {
                SpawnFootprintsOnClients(newFootprintsSpawned);

                newFootprintsSpawned = new List<OrbFootprintNetworkData>();
            }

           
        }

        public override void OnUpdate()
        {
            base.OnUpdate();

            DestroyExpiredFootprints();
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();

            if(gameplay != null)
            {
                // Only living players are unhooked here; DropAllOrbs has already unhooked players
                // who died.
                foreach(Player p in gameplay.GetServerPlayers().Where(x => x.IsAlive))
                {
                    UnregisterPlayer(p);
                }
            }

            // Scans all root components instead of the chest group, so every chest still
            // subscribed to SpawnOrbsFromChest is detached.
            foreach(SimpleChestComponent chest in World.Root.AllComponents.OfType<SimpleChestComponent>())
            {
                chest.OnChestOrbsSpawn -= SpawnOrbsFromChest;
            }
        }

        protected override void OnCreate()
        {
            base.OnCreate();

            // Copies the line-of-sight setting into a static on Orb, so it applies to all orbs in
            // every world.
            Orb.CanBeOccludedByTerrainDBConfig = World.GetDatabaseGame().m_globalLineOfSightSettings.m_orbs;

            gameplay = World.GetGlobalComponent<GameplaySessionComponent>();

            // Runs before the containers are set up; pool creation depends only on the database
            // and the root object.
            PrecreateOrbPools(World);

            allOrbsContainer = World.Root.GetChildByName(ORBS, false);

            if(allOrbsContainer == null)
            {
                // A newly made container is locked and excluded from saving, since its children
                // are created at runtime.
                allOrbsContainer = World.Root.AddGameObject(null, ORBS);
                allOrbsContainer.Locked = true;
                allOrbsContainer.CanSave = false;
            }

            allFootprintContainer = World.Root.GetChildByName(FOOTPRINTS, false);

            if (allFootprintContainer == null)
            {
                allFootprintContainer = World.Root.AddGameObject(null, FOOTPRINTS);
                allFootprintContainer.Locked = true;
                allFootprintContainer.CanSave = false;
            }

            collision = World.GetPhysics();
            
            if(collision == null)
            {
                throw new System.InvalidOperationException("Need collision provider for " + GetType().Name + " to function");
            }

            gameTree = World.FindSpatialPartitioner();
            
            // The per-tick lists are first allocated here; OnConstantUpdate would fail on null
            // lists if it ran before OnCreate.
            collectedOrbIndexes = new List<OrbCollectNetworkData>();
            newDynamicOrbs = new List<OrbSpawnNetworkData>();
            newFootprintsSpawned = new List<OrbFootprintNetworkData>();
        }

        /// <summary>
        /// Creates one preloading pool of initial size 10 for each distinct collectable or residue
        /// template across all database orbs, and only when no "OrbsPools" child exists yet. For
        /// example, three orbs with different collectable templates that share one residue template
        /// produce four pools.
        /// </summary>
        static void PrecreateOrbPools(World World)
        {
            // Pooling Preload
            GameObject poolsContainer = World.Root.GetChildByName("OrbsPools", false);
            if (poolsContainer == null)
            {
                // we won't make this thread-safe, because no reason. this is all client-side render-stuffs
                List<string> poolNames = new List<string>(World.GetDatabaseGame().m_orbs.Count * 3);
                foreach ( DBGameOrb orb in World.GetDatabaseGame().m_orbs)
                {
                    poolNames.Add(orb.m_collectableTemplate);
                    poolNames.Add(orb.m_residueTemplate   );
                }
                poolsContainer = World.Root.AddGameObject(null, "OrbsPools");
                poolsContainer.CanSave = false;
                poolsContainer.Locked = true;

                // Distinct stops a template shared by several orbs, or used as both collectable
                // and residue, from getting more than one pool.
                foreach (string name in poolNames.Distinct())
                {
                    ObjectPoolComponent poolComponent = poolsContainer.AddComponent<ObjectPoolComponent>();
                    poolComponent.TemplateName        = name;
                    poolComponent.InitialSize         = 10;
                    poolComponent.IsForPreloading     = true;
                }
            }
        }

        /// <summary>
        /// The 'as' cast gives null for a non-chest component, and the subscription below would
        /// then throw; the handler expects this group to hold only SimpleChestComponent.
        /// </summary>
        void ChestAdded(Component component, ComponentGroup group)
        {
            SimpleChestComponent chest = component as SimpleChestComponent;
            chest.OnChestOrbsSpawn += SpawnOrbsFromChest;
        }
        void ChestRemoved(Component component, ComponentGroup group)
        {
            SimpleChestComponent chest = component as SimpleChestComponent;
            chest.OnChestOrbsSpawn -= SpawnOrbsFromChest;
        }

        /// <summary>
        /// Subscribes the same three player handlers that PlayerRemoved and UnregisterPlayer
        /// remove.
        /// </summary>
        void PlayerAdded(Component component, ComponentGroup group)
        {
            Player player = component as Player;
            player.OnPositionUpdate += CollectOrbsInProximity;
            player.OnPositionUpdate += SpawnFootprints;
            player.Died += DropAllOrbs;
        }

        void PlayerRemoved(Component component, ComponentGroup group)
        {
            Player player = component as Player;
            player.OnPositionUpdate -= CollectOrbsInProximity;
            player.OnPositionUpdate -= SpawnFootprints;
            player.Died -= DropAllOrbs;
        }

        /// <summary>
        /// Same unhooking as PlayerRemoved, for callers that already hold a Player. It stops a dead
        /// or departing player from collecting orbs, laying footprints or dropping orbs again.
        /// </summary>
        void UnregisterPlayer(Player player)
        {
            player.OnPositionUpdate -= CollectOrbsInProximity;
            player.OnPositionUpdate -= SpawnFootprints;
            player.Died -= DropAllOrbs;
        }

        /// <summary>
        /// Called on each position update of a spatial object. Dead players and non-player objects
        /// are ignored. The pickup radius comes from the database on every call, so balancing
        /// changes take effect immediately.
        /// </summary>
        void CollectOrbsInProximity(Ixtarex.Engine.Vector3 pos, ISpatial obj)
        {
            Player player = obj as Player;

            if (player == null || !player.IsAlive)
                return;

            if(orbInProximityLocalCache == null)
            {
                orbInProximityLocalCache = new List<Orb>(32);
            }

            DBGame.Database db = this.World.GetDatabaseGame();
            float radius = db.m_globalPickupConfigs.m_orbRadius;
            // The filter skips orbs already collected. Collect still checks again, because orbs
            // can also be collected elsewhere.
            orbInProximityLocalCache.AddRange(gameTree.FindWithinSphere<Orb>(pos, radius, x=> !x.Collected));
            
            foreach (Orb orb in orbInProximityLocalCache)
            {
                Collect(orb, player);
            }
            // Clearing keeps the buffer's capacity for the next call without keeping references to
            // orbs.
            orbInProximityLocalCache.Clear();
        }

        /// <summary>
        /// Records at most one footprint per player at a time, spaced by both time and movement.
        /// Levels whose persistence is zero or less, or whose template is the null VFX entry, lay
        /// no footprints.
        /// </summary>
        void SpawnFootprints(Ixtarex.Engine.Vector3 pos, ISpatial obj)
        {
            Player player = obj as Player;

            if (player == null)
                return;

            Vector3 playerPos = player.WorldPosition;
            Database db = this.World.GetDatabaseGame();
            DBGame.OrbFootprint.ID footprintLevel = player.FootprintLevel;
            DBGame.OrbFootprint footprintConfig = db.Get(footprintLevel);

            if(footprintConfig.m_footprintPersist <= 0 || footprintConfig.m_footprintTemplate == db.m_globalNullEntries.m_vFXNull)
            {
                return;
            }
            
            OrbFootprintServerSpawnData spawnData;
            // A player's first update only starts the timer and remembers the position, so no
            // footprint is laid until at least m_footprintMinTime has passed and the player has
            // moved.
            if (!footprintSpawnData.TryGetValue(player, out spawnData))
            {
                spawnData = new OrbFootprintServerSpawnData();
                spawnData.LastFootprintPosition = playerPos;
                spawnData.TimeToNextFootprint = this.World.TotalTime + Time.FromSeconds(footprintConfig.m_footprintMinTime);
                footprintSpawnData.Add(player, spawnData);
            }

            // The squared horizontal distance is compared to m_footprintMinDistance unchanged. For
            // example, a value of 4 requires more than 2 units of movement.
            if (this.World.TotalTime >= spawnData.TimeToNextFootprint && spawnData.LastFootprintPosition.Distance2DSq(playerPos) > footprintConfig.m_footprintMinDistance)
            {
                float distToCheckForVisionCast = 1f;
                // Casts a line from maximum height down to 1 unit below the player against static
                // geometry and terrain. A footprint is laid only when this line hits something.
                bool onVisionRaycastHit = collision.CollideClosestWithLine(Line3.FromPoints(playerPos.WithY(PhysicDefaults.MaxHeight), playerPos - Vector3.Up * distToCheckForVisionCast), CollisionMask.Static | CollisionMask.Terrain).Collided;

                // On a miss the timer and position are left as they were, so the check runs again
                // on the next position update.
                if (onVisionRaycastHit)
                {
                    // Only the player index and footprint level are recorded. The footprint object
                    // is built in SpawnFootprintsOnClients from the player's position at that
                    // time.
                    newFootprintsSpawned.Add(new OrbFootprintNetworkData() { PlayerIndex = player.Index, FootprintIDForSerialisation = (int)footprintLevel });

                    spawnData.TimeToNextFootprint = this.World.TotalTime + Time.FromSeconds(footprintConfig.m_footprintMinTime);
                    spawnData.LastFootprintPosition = playerPos;
                }
            }
        }

        /// <summary>
        /// Runs in two passes because removing from spawnedFootprints inside its own foreach would
        /// break the enumeration. Each expired footprint is hidden and removed from both the list
        /// and the spatial tree.
        /// </summary>
        void DestroyExpiredFootprints()
        {
            foreach(OrbFootprint footprint in spawnedFootprints)
            {
                bool expired;
                footprint.Update(World.DeltaTime, out expired);
                if (expired)
                {
                    expiredFootprints.Add(footprint);
                }
            }

            foreach(OrbFootprint footprint in expiredFootprints)
            {
                footprint.SetVisibility(false);
                spawnedFootprints.Remove(footprint);
                gameTree.RemoveSpatialObject(footprint);
            }
            expiredFootprints.Clear();
        }

        /// <summary>
        /// Leaves orb in collection stage, 
        /// and from there it will decide when it's destroyed by another component
        /// </summary>
        void Collect( Orb orb, Player player)
        {
            // The guard makes repeated calls harmless. Proximity checks and client replay can both
            // reach an orb that is already collected.
            if ( orb.Collected ) return;

            // The orb starts moving toward the player using the component's DirectionChangeFactor
            // and Speed.
            orb.StartCollection(player, DirectionChangeFactor, Speed);
            player.CollectOrb( this, orb);
            World.RaiseEvent(GameTrackingComponent.OrbCollectedEvent, new GameTrackingComponent.OrbCollectedEventArgs(orb, player));

            // record the collection for clients
            collectedOrbIndexes.Add(new OrbCollectNetworkData() { OrbIndex = orb.Index, PlayerIndex = player.Index });
        }

        /// <summary>
        /// Spreads the orbs the player drops, limited by OnDeathMaxOrbsDropped, in a full circle
        /// around the death position. It then unhooks the player so the corpse neither collects nor
        /// drops again.
        /// </summary>
        void DropAllOrbs(Player player, DamageSource? source)
        {
            // no need to drop orbs already in the sim, other areas pour into the HP that would get them
            SpawnOrbsAt(player.OrbsToDrop(OnDeathMaxOrbsDropped), player.WorldPosition, player.GameObject.Front, Angle.Tau, OnDeathOrbDistance);

            UnregisterPlayer(player);
        }

        #region Chest functions

        /// <summary>
        /// For each of health, damage and agility, it rolls min + random % (max − min). When min
        /// and max are equal it uses max. For example, min 2 and max 5 give 2, 3 or 4, so max is
        /// reached only when the range is zero. The amounts are converted to at most
        /// ChestMaxOrbsDropped orbs and fanned across ChestOrbYawCone in front of the chest.
        /// </summary>
        void SpawnOrbsFromChest(SimpleChestComponent chestInstance, OrbSpawn.ID spawnDetailsID)
        {
            var db = this.World.GetDatabaseGame();
            OrbSpawn spawnDeets = db.Get(spawnDetailsID);

            uint healthOrbRollRange = spawnDeets.m_maxHealthXP - spawnDeets.m_minHealthXP;
            uint healthOrbAmount = healthOrbRollRange != 0 ? spawnDeets.m_minHealthXP + (rng.NextUInt() % healthOrbRollRange) : spawnDeets.m_maxHealthXP;

            uint damageOrbRollRange = spawnDeets.m_maxDamageXP - spawnDeets.m_minDamageXP;
            uint damageOrbAmount = damageOrbRollRange != 0 ? spawnDeets.m_minDamageXP + (rng.NextUInt() % damageOrbRollRange) : spawnDeets.m_maxDamageXP;

            uint agilityOrbRollRange = spawnDeets.m_maxAgilityXP - spawnDeets.m_minAgilityXP;
            uint agilityOrbAmount = agilityOrbRollRange != 0 ? spawnDeets.m_minAgilityXP + (rng.NextUInt() % agilityOrbRollRange) : spawnDeets.m_maxAgilityXP;

            var collection = new OrbCollection(db);
            collection.Add(healthOrbAmount, damageOrbAmount, agilityOrbAmount);

            SpawnOrbsAt(collection.BuildOrbList(ChestMaxOrbsDropped), chestInstance.GameObject.WorldPosition, chestInstance.GameObject.Front, ChestOrbYawCone, ChestOrbDistance);
        }
        #endregion

        /// <summary>
        /// Yields evenly spaced yaws from −range/2 to +range/2 inclusive. For example, a 120° range
        /// and 3 orbs give −60°, 0° and 60°. A full Tau range with 4 orbs gives −180°, −60°, 60°
        /// and 180°, so the first and last point the same way. A count of one yields +range/2, and
        /// zero yields nothing.
        /// </summary>
        IEnumerable<Angle> YawGenerator(Angle yawRange, int numberToGenerate)
        {
            if (numberToGenerate == 1)
            {
                // just a lil shortcut
                yield return yawRange / 2.0f;
            }
            else
            {
                // yaw range / 2 is the first/last spawn point
                for (int i = 0; i < numberToGenerate; i++)
                {
                    yield return -yawRange / 2.0f + i * yawRange / (numberToGenerate - 1);
                }
            }
        }

        /// <summary>
        /// Places each orb at orbDistance along a yaw-rotated copy of the base direction, then
        /// snaps it to the ground within 500 units up or down. Orbs whose point cannot be snapped
        /// are dropped, so fewer may spawn than listed.
        /// </summary>
        void SpawnOrbsAt(List<DBGameOrb.ID> orbs, Vector3 basePos, Vector3 normalisedBaseDirection, Angle yawRange, float orbDistance)
        {
            // The generator is asked for exactly orbs.Count yaws, so MoveNext below stays in step
            // with the loop.
            IEnumerator<Angle> yawEnumerator = YawGenerator(yawRange, orbs.Count).GetEnumerator();

            // particularly orbs from multiple rewards can get into the high 70s, so randomness in sorting might help avoid orbs going through walls/into the ground
            foreach (DBGameOrb.ID orbID in orbs
                .OrderBy(x=>rng.Next()) )
            {
                // Each shuffled orb takes the next yaw in order, so the random order changes which
                // orb type gets which direction, not where the slots are.
                yawEnumerator.MoveNext();
                Vector3 spawnDirection = Quaternion.FromYawPitch(yawEnumerator.Current, Angle.Zero) * normalisedBaseDirection;
                Vector3 spawnPos = basePos + spawnDirection * new Vector3(orbDistance, 0, orbDistance);

                // if we can snap it to ground, then its probably good for spawning
                if(collision.SnapCoordToGround(spawnPos, out spawnPos, 500, -500) )
                {
                    // start at the death pos
                    ServerSpawnOrb(orbID, basePos, spawnPos);
                }
            }
        }

        /// <param name="endPos">Should already be at the end pos, ie use WorldPosition on the created orb after this is called, not startPos</param>
        void ServerSpawnOrb ( DBGameOrb.ID id, Vector3 startPos, Vector3 endPos)
        {
            Orb newOrb = Add();
            OrbSpawnNetworkData data = new OrbSpawnNetworkData()
            {
                OrbIdForSerialisation = (int)id,
                SpawnLocation = startPos,
                EndLocation = endPos
            };

            newOrb.Init ( collision, gameTree, GetNextInstanceID(), allOrbsContainer, data, this.World.GetDatabaseGame() );
            newDynamicOrbs.Add(data);            

            newOrb.WorldPosition = endPos;
        }

        /// <summary>
        /// Client-side copy of a recorded spawn. It gets its own new index and places the orb at
        /// the start point, then lets JumpToPosition carry it to the end with at least
        /// SpawnMinSpeed lateral speed.
        /// </summary>
        void ClientSpawnOrb(DBGameOrb.ID id, Vector3 startPos, Vector3 endPos)
        {
            Orb newOrb = Add();
            OrbSpawnNetworkData data = new OrbSpawnNetworkData()
            {
                OrbIdForSerialisation = (int)id,
                SpawnLocation = startPos,
                EndLocation = endPos
            };

            newOrb.Init ( collision, gameTree, GetNextInstanceID(), allOrbsContainer, data, this.World.GetDatabaseGame() );
            newOrb.WorldPosition = startPos;
            newOrb.JumpToPosition ( endPos, SpawnMinSpeed );
        }

        /// <summary>
        /// Replays each recorded spawn in order through ClientSpawnOrb.
        /// </summary>
        void SpawnOrbsOnClients( List< OrbSpawnNetworkData > addedOrbs )
        {
            // duplicate all new dynamic orbs
            foreach (OrbSpawnNetworkData data in addedOrbs)
            {
                ClientSpawnOrb( data.OrbId, data.SpawnLocation, data.EndLocation );
            }
        }

        /// <summary>
        /// Entries whose orb index or player index cannot be resolved are skipped without error.
        /// </summary>
        void CollectOrbsOnClients( List<OrbCollectNetworkData> orbsCollected )
        {
            // move all the orbs over to the player
            foreach( OrbCollectNetworkData orbCollectRepdata in orbsCollected )
            {
                Orb toCollect;
                Player collector;
                if (orbIndexLookup.TryGetValue( orbCollectRepdata.OrbIndex, out toCollect ) &&
                    gameplay.PlayerLookup.TryGetValue( orbCollectRepdata.PlayerIndex, out collector))
                {
                    Collect(toCollect, collector);
                }
            }
        }

        /// <summary>
        /// Each resolved entry creates a footprint at the player's current position and rotation.
        /// The footprint is added to spawnedFootprints and the spatial tree, where
        /// DestroyExpiredFootprints will later age and remove it. Entries for unknown player
        /// indices are skipped.
        /// </summary>
        void SpawnFootprintsOnClients(List< OrbFootprintNetworkData > footprintsSpawned)
        {
            // create new footprint game objects
            foreach (var footprintSpawnRepData in footprintsSpawned)
            {
                Player collector;

                if (gameplay.PlayerLookup.TryGetValue(footprintSpawnRepData.PlayerIndex, out collector))
                {
                    OrbFootprint newFootprint = new OrbFootprint(
                        World,
                        collector.WorldPosition,
                        collector.GameObject.WorldRotation,
                        footprintSpawnRepData.FootprintID,
                        allFootprintContainer);

                    spawnedFootprints.Add(newFootprint);
                    gameTree.AddSpatialObject(newFootprint);
                }
            }
        }
    }
}
