/*
 * Owns the live Projectile objects. Launch creates and initialises one through the inherited Add,
 * subscribes to its HitTarget so hits are re-raised as this manager's ProjectileHitTarget event,
 * and logs the launch as a pooled ProjectileInfo record. OnConstantUpdate settles both lists:
 * queued projectiles are destroyed first, then every record gathered since the last update goes
 * back to the pool. OnCreate must run before any Launch, because it builds the info pool and
 * fetches the connection tracker. An IFastAccess token table with get and set switches gives
 * indexed access to the fields and properties.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using DBGame;
using Ixtarex.Aspects;
using Ixtarex.Casper;
using Ixtarex.Casper.Reflection;
using Ixtarex.Engine;
using Ixtarex.Logs;
using Ixtarex.Templates;
using Ixtarex.Util;
using Game.Components.Online;
using TORBELIX;
using TORBELIX.sim;
using Ability = DBGame.Ability;

namespace Game.Components.Sim.Projectiles
{
    /// <summary>Manages Projectiles</summary>
    [ComponentAttribute("Projectiles/ProjectileManagerComponent", false)]
    public sealed class ProjectileManagerComponent : SpatialObjectManager<Projectile>, IFastAccess
    {
        /// <summary>
        /// Name given to the container GameObject that OnCreate adds under the world root.
        /// </summary>
        public static string PROJECTILES = "Projectiles";

        /// <summary>
        /// Choices exposed to the inspector through ClientVisualisationMode.
        /// </summary>
        public enum VisualisationMode
        {
            SpawnAtGun,
            PredictSpawnPoint,
            LerpedPredictedSpawnPoint,
            ServerExact,
        }

        /// <summary>
        /// Signature shared by each projectile's HitTarget event and this manager's
        /// ProjectileHitTarget event, so Projectile_HitTarget can forward the arguments unchanged.
        /// </summary>
        public delegate void ProjectileHitTargetDelegate(Projectile projectile, Player shooter, ITarget target);

        [Inspectable]
        public VisualisationMode ClientVisualisationMode { get; set; }
        [Inspectable]
        public bool SpawnServerPredictedAsWell { get; set; } = false;

        [Inspectable]
        public float LatencyCompensation { get; set; } = 1f;
        [Inspectable]
        public float LerpTime { get; set; } = 0.3f;

        public event ProjectileHitTargetDelegate ProjectileHitTarget;

        /// <summary>
        /// Text summary of the info pool for the inspector. Efficiency ratios are scaled to
        /// percentages with one decimal, so a RecyclingEfficiency of 0.875 shows as 87.5%.
        /// </summary>
        [InfoText]
        [Browsable(true)]
        public string UsageInfoPool
        {
            get
            {
                // infoPool is null before OnCreate and again after DestroyAll disposes it.
                if (infoPool == null)
                {
                    return "Info Pool not created.";
                }
                else
                {
                    string takes;
                    takes = string.Format(
                    "Info Pool Recycling efficiency = {0:0.0}%\r\n" +
                    "Info Pool Memory efficiency = {1:0.0}%\r\n" +
                    "Info Pool Total takes = {2}\r\n" +
                    "Info Pool Total creates = {3}",
                    infoPool.UsageInfo.RecyclingEfficiency * 100,
                    infoPool.UsageInfo.MemoryEfficiency * 100,
                    infoPool.UsageInfo.TotalTakeCount,
                    infoPool.UsageInfo.TotalCreateCount);

                    return takes;
                }
            }
        }

        public GameObject ProjectilesContainer { get; private set; }

        public ICollisionHandler Physics { get; private set; }

        public GameplaySessionComponent GameplaySession
        {
            get
            {
                return gameplay;
            }
        }
        public NetworkConnectionTracker ConnectionTracker
        {
            get
            {
                return m_networkConnectionTracker;
            }
        }
        /// <summary>
        /// Fetched from the world on first read and cached in m_dataBase.
        /// </summary>
        private DBGame.Database Database
        {
            get
            {
                if (m_dataBase == null)
                {
                    m_dataBase = World.GetDatabaseGame();
                }
                return m_dataBase;
            }
        }

        /// <summary>
        /// Instance ids come from the world's sim instance manager, not from this component.
        /// </summary>
        public int GetNextInstanceID()
        {
            return World.FindSimInstanceManager().GetNextInstanceID();
        }

        /// <summary>
        /// Starts at 100, but OnStart replaces it with the squared spawn distance. After start it
        /// is compared against squared lengths and is never a plain distance.
        /// </summary>
        public float visionRadius = 100f;

        /// <summary>
        /// Launch records made since the last OnConstantUpdate. Each entry is taken from infoPool
        /// and handed back there in OnConstantUpdate.
        /// </summary>
        List<ProjectileInfo> addedProjectilesList = new List<ProjectileInfo>();
        /// <summary>
        /// Projectiles waiting to be destroyed. They stay in ObjectList until the next
        /// OnConstantUpdate drains this list.
        /// </summary>
        List<Projectile> deadProjectilesList = new List<Projectile>();

        /// <summary>
        /// Plain-id snapshot of one launch. TargetId is -1 when there was no target, and the rest
        /// mirror the Launch arguments.
        /// </summary>
        public class ProjectileInfo
        {
            public int ProjectileID;
            public int WeaponID;

            public Vector3 Position;
            public Quaternion Rotatio;

            public int InstigatorId;

            public int TargetId;
            public Vector3? WorldAimTarget;
            public Time SpawnTime;
            public int AbilityID;
        }

        public ProjectileManagerComponent() : base(50)
        {
        }

        ObjectPool<ProjectileInfo> infoPool;
        private GameplaySessionComponent gameplay;
        private NetworkConnectionTracker m_networkConnectionTracker;
        private DBGame.Database m_dataBase;

        public void Launch(DBGame.Projectile.ID projectileID, DBGame.Weapon.ID weaponID, Ability.ID abilityID, Vector3 position, Quaternion rotation, TORBELIX.sim.Player instigator, TORBELIX.sim.ITarget target, Vector3? worldPosTarget, Time spawnTime)
        {
            // Predicted server time minus the spawn time, in seconds, times two.
            float fakeLatency = (float)(m_networkConnectionTracker.PredictedServerTime - spawnTime).Seconds * 2f;

            Projectile projectile = Add();
            projectile.Init(projectileID, weaponID, position, rotation, instigator, target, worldPosTarget, this, 0.0f, 0.0f, abilityID, World.IsServer());
            // The record stores the tracker's PredictedServerTime as its SpawnTime, not the
            // spawnTime argument.
            RecordProjectileLaunch((int)projectileID, (int)weaponID, position, rotation, instigator, target, worldPosTarget, m_networkConnectionTracker.PredictedServerTime, (int)abilityID);

            // Every subscription made here is removed in DestroyProjectile, so a destroyed
            // projectile no longer forwards hits.
            projectile.HitTarget += Projectile_HitTarget;
        }

        /// <summary>
        /// Only queues the projectile; it is destroyed during the next OnConstantUpdate.
        /// </summary>
        public void QueueDestroyProjectile(Projectile proj)
        {
            deadProjectilesList.Add(proj);
        }

        public override void OnConstantUpdate()
        {
            base.OnConstantUpdate();
            // Queued deaths are processed before the launch records are released.
            DestroyQueuedProjectiles();

            if (addedProjectilesList.Count > 0)
            {
                // Returns each record to the pool. Any record read after this point may already be
                // reused by a later Launch.
                foreach (var info in addedProjectilesList)
                {
                    infoPool.FreeObject(info);
                }
                addedProjectilesList.Clear();
            }
        }

        /// <summary>
        /// Physics and the vision radius are set here, after OnCreate, so they are unset for
        /// anything that runs between the two calls.
        /// </summary>
        public override void OnStart()
        {
            base.OnStart();

            Physics = (ICollisionHandler)World.GetPhysics();

            visionRadius = World.GetDatabaseGame().m_globalPlayerConfigs.m_projectileVisibilitySpawnDistance;
            // Squared once so that later checks can use LengthSq without a square root. For
            // example, a spawn distance of 30 becomes 900, and a projectile 25 units away (625)
            // falls inside.
            visionRadius *= visionRadius;
        }

        protected override void OnCreate()
        {
            // Pool of reusable launch records that grows on demand through the factory lambda.
            infoPool = new ObjectPool<ProjectileInfo>(() => new ProjectileInfo(), null);
            infoPool.AutoDispose = false;
            infoPool.MinSize = 50;
            infoPool.MaxSize = -1;
            gameplay = World.GetGlobalComponent<GameplaySessionComponent>();
            // Launch reads this tracker, so no projectile can be launched before OnCreate has run.
            m_networkConnectionTracker = World.GetGlobalComponent<NetworkConnectionTracker>();
            ProjectilesContainer = World.Root.AddGameObject(null, PROJECTILES);

        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
            DestroyAll();
        }

        /// <summary>
        /// Forwards one projectile's hit to the manager-level event. Nothing happens when no
        /// handler is attached.
        /// </summary>
        private void Projectile_HitTarget(Projectile projectile, Player shooter, ITarget target)
        {
            if (ProjectileHitTarget != null)
                ProjectileHitTarget(projectile, shooter, target);
        }

        private void RecordProjectileLaunch(int projectileID, int weaponID, Vector3 position, Quaternion rotation, TORBELIX.sim.Player instigator, TORBELIX.sim.ITarget target, Vector3? worldAimTarget, Time spawnTime, int abilityID)
        {
            // Every field is overwritten below, so values left over from a recycled record do not
            // leak through.
            var info = infoPool.TakeObject();
            info.ProjectileID = projectileID;
            info.WeaponID = weaponID;

            info.Position = position;
            info.Rotatio = rotation;

            info.InstigatorId = instigator.GetInstanceID();

            // -1 marks a launch without a target, which UpdateLaunchedProjectiles tests with
            // TargetId >= 0.
            info.TargetId = target != null ? target.GetInstanceID() : -1;
            info.WorldAimTarget = worldAimTarget;
            info.SpawnTime = spawnTime;
            info.AbilityID = abilityID;

            addedProjectilesList.Add(info);
        }

        private void DestroyQueuedProjectiles()
        {
            // DestroyProjectile is called once per queued entry; the list is emptied afterwards
            // rather than during the loop.
            foreach (var proj in deadProjectilesList)
            {
                DestroyProjectile(proj);
            }
            deadProjectilesList.Clear();
        }

        private TORBELIX.sim.GameCameraComponent cameraController = null;

        /// <summary>
        /// Re-launches locally any recorded launch whose position lies within visionRadius of the
        /// camera focus. Headless worlds skip this entirely.
        /// </summary>
        private void UpdateLaunchedProjectiles()
        {
            if(!World.Headless)
            {
                // Drops the cached camera component when the main camera's GameObject has changed,
                // so the lookup below fetches the new one.
                if (cameraController?.GameObject != World.MainCamera.GameObject)
                {
                    cameraController = null;
                }

                if(cameraController == null)
                {
                    cameraController = World.MainCamera.GameObject.GetComponent<TORBELIX.sim.GameCameraComponent>();
                }

                if (cameraController != null && cameraController.Focus != null)
                {
                    // The distance test is centred on the focus point plus its offset, not on the
                    // camera's own position.
                    Vector3 viewPosition = cameraController.Focus.FocalPoint + cameraController.Focus.FocalOffset;
                    // update by world position buffers
                    foreach (ProjectileInfo proj in addedProjectilesList.ToList())
                    {
                        // dist from the camera...
                        if ((proj.Position - viewPosition).LengthSq <= visionRadius)
                        {
                            // First requires an active Player with the recorded instigator id and
                            // throws InvalidOperationException when none exists.
                            Player instigator = World.Root.AllActiveComponents.OfType<Player>().Where(x => proj.InstigatorId == x.GetInstanceID()).First();
                            ITarget target = null;
                            if(proj.TargetId >= 0)
                            {
                                // An id with no matching active target resolves to null, so the
                                // projectile is launched without a target.
                                target = World.Root.AllActiveComponents.OfType<ITarget>().Where(x => proj.TargetId == x.GetInstanceID()).FirstOrDefault();
                            }

                            // The weapon fire node is moved only for real abilities, meaning any
                            // id other than the database's null ability, and only when the
                            // instigator has an equipment component.
                            if (proj.AbilityID != (int)Database.m_globalNullEntries.m_abilityNull && instigator != null && instigator.EquipmentComponent != null)
                            {
                                Ability ability = Database.Get((Ability.ID)proj.AbilityID);
                                AbilityVisual abilityVisual = Database.Get(ability.m_visuals);
                                // The node sits at the instigator's position, raised by the
                                // vertical offset and pushed along the recorded rotation's front
                                // axis by the horizontal offset.
                                instigator.EquipmentComponent.SetWeaponFirePositionNodeOffsets(instigator.WorldPosition + Vector3.Up * ability.m_verticalOffset + proj.Rotatio * Vector3.Front * ability.m_horizontalOffset, proj.Rotatio, abilityVisual.m_droneFollowPlayer);
                            }
                            
                            // Launch adds a new record to addedProjectilesList; this loop
                            // enumerates a copy of it.
                            Launch((DBGame.Projectile.ID)proj.ProjectileID, (DBGame.Weapon.ID)proj.WeaponID, (Ability.ID)proj.AbilityID, proj.Position, proj.Rotatio, instigator, target, proj.WorldAimTarget, proj.SpawnTime);
                        }
                    }
                }
            }
        }

        private void DestroyProjectile(Projectile projectile)
        {
            // The handler is removed before Destroy so the projectile cannot raise hits through
            // this manager after removal.
            projectile.HitTarget -= Projectile_HitTarget;

            Destroy(projectile);
        }

        private void DestroyAll()
        {
            // The loop ends only because each DestroyProjectile call removes the first element
            // from ObjectList.
            while (ObjectList.Any())
            {
                DestroyProjectile(ObjectList.First());
            }

            deadProjectilesList.Clear();

            if (infoPool != null)
            {
                // After this, UsageInfoPool reports that the pool is not created.
                infoPool.Dispose();
                infoPool = null;
            }
        }

        /// <summary>
        /// Maps each member of this class to a token from 1 to 19. Unknown keys are resolved by the
        /// base class in clm.
        /// </summary>
        private static Dictionary<FastTokenKey, int> __FastAccessMap = new Dictionary<FastTokenKey, int>
        {
            [new FastTokenKey("[Game.dll]Game.Components.Sim.Projectiles.ProjectileManagerComponent", "ProjectileHitTarget")] = 1,
            [new FastTokenKey("[Game.dll]Game.Components.Sim.Projectiles.ProjectileManagerComponent", "visionRadius")] = 2,
            [new FastTokenKey("[Game.dll]Game.Components.Sim.Projectiles.ProjectileManagerComponent", "addedProjectilesList")] = 3,
            [new FastTokenKey("[Game.dll]Game.Components.Sim.Projectiles.ProjectileManagerComponent", "deadProjectilesList")] = 4,
            [new FastTokenKey("[Game.dll]Game.Components.Sim.Projectiles.ProjectileManagerComponent", "infoPool")] = 5,
            [new FastTokenKey("[Game.dll]Game.Components.Sim.Projectiles.ProjectileManagerComponent", "gameplay")] = 6,
            [new FastTokenKey("[Game.dll]Game.Components.Sim.Projectiles.ProjectileManagerComponent", "m_networkConnectionTracker")] = 7,
            [new FastTokenKey("[Game.dll]Game.Components.Sim.Projectiles.ProjectileManagerComponent", "cameraController")] = 8,
            [new FastTokenKey("[Game.dll]Game.Components.Sim.Projectiles.ProjectileManagerComponent", "m_dataBase")] = 9,
            [new FastTokenKey("[Game.dll]Game.Components.Sim.Projectiles.ProjectileManagerComponent", "ClientVisualisationMode")] = 10,
            [new FastTokenKey("[Game.dll]Game.Components.Sim.Projectiles.ProjectileManagerComponent", "SpawnServerPredictedAsWell")] = 11,
            [new FastTokenKey("[Game.dll]Game.Components.Sim.Projectiles.ProjectileManagerComponent", "LatencyCompensation")] = 12,
            [new FastTokenKey("[Game.dll]Game.Components.Sim.Projectiles.ProjectileManagerComponent", "LerpTime")] = 13,
            [new FastTokenKey("[Game.dll]Game.Components.Sim.Projectiles.ProjectileManagerComponent", "UsageInfoPool")] = 14,
            [new FastTokenKey("[Game.dll]Game.Components.Sim.Projectiles.ProjectileManagerComponent", "ProjectilesContainer")] = 15,
            [new FastTokenKey("[Game.dll]Game.Components.Sim.Projectiles.ProjectileManagerComponent", "Physics")] = 16,
            [new FastTokenKey("[Game.dll]Game.Components.Sim.Projectiles.ProjectileManagerComponent", "GameplaySession")] = 17,
            [new FastTokenKey("[Game.dll]Game.Components.Sim.Projectiles.ProjectileManagerComponent", "ConnectionTracker")] = 18,
            [new FastTokenKey("[Game.dll]Game.Components.Sim.Projectiles.ProjectileManagerComponent", "Database")] = 19,
        };

        /// <summary>
        /// As a static synchronized method, lookups are serialised on the type object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        protected static int clm(Ixtarex.Aspects.FastTokenKey fastTokenKey, int level)
        {
            int token;
            // A found token carries the inheritance level in its top byte. For example, LerpTime
            // at level 2 gives 13 | (2 << 24) = 33554445. A missing key is passed to the base
            // class with level + 1.
            if (!__FastAccessMap.TryGetValue(fastTokenKey, out token)) { token = SpatialObjectManager<global::Game.Components.Sim.Projectiles.Projectile>.GetFastToken(fastTokenKey, level+1); } else { token |= level << 24; }
            return token;
        }

        void IFastAccess.SetFastValue(int token, int level, object value)
        {
            // A nonzero level means the token belongs to a base class, so the call is passed down
            // with the level reduced by one.
            if (level != 0) { base.__n93c51a8a61f0a7dde6eca4fe(token, level - 1, value); return; }

            switch (token)
            {
                // Tokens 14, 17, 18 and 19 are get-only properties, so setting them is silently
                // ignored.
                case 14: break;
                case 17: break;
                case 18: break;
                case 19: break;
                case 1: this.ProjectileHitTarget = (ProjectileManagerComponent.ProjectileHitTargetDelegate) value; break;
                case 2: this.visionRadius = (float) value; break;
                case 3: this.addedProjectilesList = (List<ProjectileManagerComponent.ProjectileInfo>) value; break;
                case 4: this.deadProjectilesList = (List<Projectile>) value; break;
                case 5: this.infoPool = (ObjectPool<ProjectileManagerComponent.ProjectileInfo>) value; break;
                case 6: this.gameplay = (GameplaySessionComponent) value; break;
                case 7: this.m_networkConnectionTracker = (NetworkConnectionTracker) value; break;
                case 8: this.cameraController = (TORBELIX.sim.GameCameraComponent) value; break;
                case 9: this.m_dataBase = (DBGame.Database) value; break;
                case 10: this.ClientVisualisationMode = (ProjectileManagerComponent.VisualisationMode) value; break;
                case 11: this.SpawnServerPredictedAsWell = (bool) value; break;
                case 12: this.LatencyCompensation = (float) value; break;
                case 13: this.LerpTime = (float) value; break;
                case 15: this.ProjectilesContainer = (GameObject) value; break;
                case 16: this.Physics = (ICollisionHandler) value; break;
                // Any token outside 1 to 19 throws FastAccessException.
                default: throw new FastAccessException(token);
            }
        }

        object IFastAccess.GetFastValue(int token, int level)
        {
            // As in SetFastValue, higher levels are resolved by the base class, one level down per
            // step.
            if (level != 0) { return base.__n7e112281d370f3d69a0cd4d1(token, level - 1); }

            switch (token)
            {
                case 1: return this.ProjectileHitTarget;
                case 2: return this.visionRadius;
                case 3: return this.addedProjectilesList;
                case 4: return this.deadProjectilesList;
                case 5: return this.infoPool;
                case 6: return this.gameplay;
                case 7: return this.m_networkConnectionTracker;
                case 8: return this.cameraController;
                case 9: return this.m_dataBase;
                case 10: return this.ClientVisualisationMode;
                case 11: return this.SpawnServerPredictedAsWell;
                case 12: return this.LatencyCompensation;
                case 13: return this.LerpTime;
                case 14: return this.UsageInfoPool;
                case 15: return this.ProjectilesContainer;
                case 16: return this.Physics;
                case 17: return this.GameplaySession;
                case 18: return this.ConnectionTracker;
                case 19: return this.Database;
                // Unknown tokens throw rather than return null, so a null result always means the
                // member itself is null.
                default: throw new FastAccessException(token);
            }
        }
    }
}
