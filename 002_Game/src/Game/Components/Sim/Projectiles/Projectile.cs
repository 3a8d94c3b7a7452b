/*
 * Simulates one projectile from spawn to impact or timeout. Init reads the projectile's database
 * entry and sets lifetime, velocity, the AoE list and a subscription to the target's destruction.
 * It then spawns the visual object and muzzle flash and starts motion through FireProjectle, which
 * chooses linear, arced or homing movement from base-class helpers. Each fixed step
 * OnConstantUpdate counts down the lifetime, advances the base simulation and checks the segment
 * just travelled for collisions, while OnUpdate lerps the visual between the last two simulated
 * positions. A hit applies direct damage, AoEs, displacement and hit effects, while a timeout
 * applies only AoEs and timeout effects. Both then queue destruction with the manager, and Destroy
 * unhooks the target event and clears references.
 */
using System;
using System.Collections.Generic;
using DBGame;
using Ixtarex.Components.Utils;
using Ixtarex.Engine;
using Ixtarex.Engine.PhysX;
using Ixtarex.Templates;
using Ixtarex.Util;
using TORBELIX.sim;
using Type = System.Type;
using Ability = DBGame.Ability;
using Weapon = DBGame.Weapon;
using Game.Components.Sim.Spatial;

namespace Game.Components.Sim.Projectiles
{
    /// <summary>
    /// A projectile that travels some distance and either times out or gets destroyed when hitting an enemy/terrain.
    /// </summary>
    public sealed class Projectile : MultiSpatialObjectController, ISettableVisiblity
    {
        /// <summary>
        /// Signature of the HitTarget event. The target is null when the collider hit carries no
        /// ITarget in its UserData, such as terrain, because the cast uses "as".
        /// </summary>
        public delegate void HitTargetDelegate(Projectile projectile, Player shooter, ITarget target);

        /// <summary>
        /// The event is raised when the projectile hits a target it's trying to hit.
        /// </summary>
        public event HitTargetDelegate HitTarget = null;

        /// <summary>
        /// Raised on the target's GameObject by ApplyDamageToTarget after direct damage is applied.
        /// AoeHitEvent is raised once for each target damaged by each AoE.
        /// </summary>
        public static readonly RoutedEvent<HitEventArgs> HitEvent = new RoutedEvent<HitEventArgs>(RoutingStrategy.Direct);
        public static readonly RoutedEvent<AoeHitEventArgs> AoeHitEvent = new RoutedEvent<AoeHitEventArgs>(RoutingStrategy.Direct);

        /// <summary>
        /// Payload of HitEvent, identifying the projectile entry, the weapon, the shooting player
        /// and the target that took the direct hit.
        /// </summary>
        public class HitEventArgs : RoutedEventArgs
        {
            public readonly DBGame.Projectile.ID ProjectileID;
            public readonly Weapon.ID WeaponID;

            public readonly Player Instigator;
            public readonly ITarget HitTarget;

            public HitEventArgs(DBGame.Projectile.ID projectileID, Weapon.ID weaponID, Player instigator, ITarget hitTarget)
            {
                ProjectileID = projectileID;
                WeaponID = weaponID;
                Instigator = instigator;
                HitTarget = hitTarget;
            }
        }

        /// <summary>
        /// Payload of AoeHitEvent. AoeID tells listeners whether the damage came from the primary
        /// or the secondary AoE entry.
        /// </summary>
        public class AoeHitEventArgs : RoutedEventArgs
        {
            public readonly Aoe.ID AoeID;
            public readonly DBGame.Projectile.ID ProjectileID;
            public readonly Weapon.ID WeaponID;

            public readonly Player Instigator;
            public readonly ITarget HitTarget;

            public AoeHitEventArgs(Aoe.ID aoeID, DBGame.Projectile.ID projectileID, Weapon.ID weaponID, Player instigator, ITarget hitTarget)
            {
                AoeID = aoeID;
                ProjectileID = projectileID;
                WeaponID = weaponID;
                Instigator = instigator;
                HitTarget = hitTarget;
            }
        }

        /// <summary>
        /// Visual object spawned at setup. OnUpdate moves it, SetVisibility toggles it and Destroy
        /// removes it; it stays null on a server that uses the lerped setup path.
        /// </summary>
        GameObject projectileGameObject = null;
        /// <summary>
        /// Target being tracked, used to orient the visual in OnUpdate. It is cleared when that
        /// target reports destruction, so it can become null mid-flight.
        /// </summary>
        ITarget projectileTarget = null;
        DBGame.Database m_dataBase;
        DBGame.Projectile.ID projectileDetailsID;
        /// <summary>
        /// Counts down by each fixed-step delta. It starts at LifetimeTotal, or at the arc's
        /// MaxLifeTime for arced projectiles, and the projectile times out at zero or below.
        /// </summary>
        Time LifetimeRemaining;
        ProjectileManagerComponent projManager;

        /// <summary>
        /// Set only when the database entry names an arc trajectory other than the null entry;
        /// otherwise it stays null and is passed to FireProjectle as null.
        /// </summary>
        ArcTrajectory arc;
        EffectManagerComponent instigatorEffectManager;

        /// <summary>
        /// True when an ability other than the null ability fired the projectile. It decides
        /// whether the flash spawns on the ability fire node or the weapon muzzles, and which
        /// special damage cause GetDamageSource reports.
        /// </summary>
        public bool createdByWeaponAbility;

        /// <summary>
        /// End times of the previous and current fixed steps. InterpolationFactor uses the previous
        /// one to place the visual between oldWorldPosition and WorldPosition.
        /// </summary>
        private Time m_LastUpdateTime;
        private Time m_CurrentUpdateTime;

        /// <summary>
        /// m_dataBase and createdByWeaponAbility must be set before setup runs, because setup reads
        /// the database and SpawnFireVFX reads the flag. base.Init registers the object with the
        /// manager's physics and takes a fresh instance id before any position or velocity is
        /// assigned. Setup then goes through SetupInternalsServerExact, which uses the given
        /// position and rotation as they are.
        /// </summary>
        public void Init(DBGame.Projectile.ID projectileID, Weapon.ID weaponID, Vector3 position, Quaternion rotation, Player instigator, ITarget target, Vector3? worldPosTarget, ProjectileManagerComponent manager, float spawnTimeOffset, float lerpTime, Ability.ID abilityID, bool isServer)
        {
            m_dataBase = manager.World.GetDatabaseGame();
            createdByWeaponAbility = abilityID != m_dataBase.m_globalNullEntries.m_abilityNull;

            base.Init(manager.Physics, null, manager.GetNextInstanceID());

            SetupInternalsServerExact(projectileID, weaponID, abilityID, position, rotation, instigator, target, worldPosTarget, manager, spawnTimeOffset);
        }

        /// <summary>
        /// Same setup as SetupInternalsServerExact, except that when an instigator exists the start
        /// position and visual rotation come from the first weapon muzzle object, or from the
        /// player's GameObject when there are no muzzles. Because WorldPosition is replaced before
        /// SpawnVFX and FireProjectle, both the visual and the motion start at that launch point
        /// rather than at the position argument.
        /// </summary>
        private void SetupInternals(DBGame.Projectile.ID projectileID, Weapon.ID weapID, Vector3 position, Quaternion rotation,
                                            Player instigator, ITarget target, Vector3? worldPosTarget, ProjectileManagerComponent manager, int abilityID, float spawnTimeOffset)
        {
            World = manager.World;
            // Forward direction of the firing rotation. It only seeds Velocity; the actual path
            // comes from FireProjectle.
            Vector3 move = rotation * Vector3.Front;

            projectileDetailsID = projectileID;
            WeaponID = weapID;
            ProjectileDetails = m_dataBase.Get(projectileID);
            // Default lifetime from the entry's m_lifetime. It is overwritten a few lines below
            // when an arc trajectory is configured.
            LifetimeRemaining = LifetimeTotal;
            Velocity = move * Speed;
            Instigator = instigator;
            WorldPosition = position;
            projectileTarget = target;
            // The instigator's effect manager is passed as the damage dealer to every ApplyDamage
            // call for this projectile.
            instigatorEffectManager = Instigator.GetComponent<EffectManagerComponent>();

            if (projectileTarget != null)
            {
                // The subscription lets the projectile drop a target that is destroyed mid-flight.
                // It is removed in Target_OnTargetDestroyed or in Destroy.
                projectileTarget.OnTargetDestroyed += Target_OnTargetDestroyed;
            }

            if (ProjectileDetails.m_arcTrajectory != m_dataBase.m_globalNullEntries.m_arcNull)
            {
                arc = new ArcTrajectory(ProjectileDetails.m_arcTrajectory, m_dataBase);
                // Arced projectiles live as long as their arc says, not m_lifetime. For example,
                // an arc with MaxLifeTime 1.5 gives 1.5 s whatever the entry's lifetime is.
                LifetimeRemaining = Time.FromSeconds(arc.MaxLifeTime);
            }

            // The primary AoE is added before the secondary, so Aoes[0] is the primary whenever
            // one is configured. ApplyAoes depends on this order to report the right AoE id.
            Aoes = new List<DBGame.Aoe>(2);
            if (ProjectileDetails.m_primaryAoe != m_dataBase.m_globalNullEntries.m_aoeNull)
            {
                Aoes.Add(m_dataBase.Get(ProjectileDetails.m_primaryAoe));
            }

            if (ProjectileDetails.m_secondaryAoe != m_dataBase.m_globalNullEntries.m_aoeNull)
            {
                Aoes.Add(m_dataBase.Get(ProjectileDetails.m_secondaryAoe));
            }

            projManager = manager;
            
            Quaternion vfxrotation = rotation;

            if(Instigator != null)
            {
                GameObject projectileLaunchPoint = Instigator.EquippedWeaponMuzzleObjects.Length == 0 ? Instigator.GameObject : Instigator.EquippedWeaponMuzzleObjects[0];
                WorldPosition = projectileLaunchPoint.WorldPosition;
                vfxrotation = projectileLaunchPoint.WorldRotation;
            }

            // The local player's own shots use the ally visuals; shots from every other player use
            // the enemy visuals.
            bool isLocalPlayer = manager.GameplaySession.LocalPlayer == instigator;
            projectileGameObject = World.SpawnVFX(projManager.ProjectilesContainer, isLocalPlayer ? ProjectileDetails.m_allyVisuals : ProjectileDetails.m_enemyVisuals, parent: null, worldPointGlobal: WorldPosition, worldRotationGlobal: vfxrotation);
            
            SpawnFireVFX(createdByWeaponAbility, Instigator);

            FireProjectle(ProjectileDetails.m_homing, ProjectileDetails.m_arced, target, worldPosTarget, Speed, WorldPosition, rotation, arc);
        }

        /// <summary>
        /// Setup used by Init. The visual spawns at the given position with the given rotation, and
        /// motion starts from there with no muzzle adjustment.
        /// </summary>
        private void SetupInternalsServerExact(DBGame.Projectile.ID projectileID, Weapon.ID weapID, Ability.ID abilityID, Vector3 position, Quaternion rotation,
                                         Player instigator, ITarget target, Vector3? worldPosTarget, ProjectileManagerComponent manager, float spawnTimeOffset)
        {
            World = manager.World;
            Vector3 move = rotation * Vector3.Front;

            projectileDetailsID = projectileID;
            WeaponID = weapID;
            ProjectileDetails = m_dataBase.Get(projectileID);
            LifetimeRemaining = LifetimeTotal;
            Velocity = move * Speed;
            Instigator = instigator;
            WorldPosition = position;
            projectileTarget = target;
            instigatorEffectManager = Instigator.GetComponent<EffectManagerComponent>();

            if (projectileTarget != null)
            {
                projectileTarget.OnTargetDestroyed += Target_OnTargetDestroyed;
            }

            if (ProjectileDetails.m_arcTrajectory != m_dataBase.m_globalNullEntries.m_arcNull)
            {
                arc = new ArcTrajectory(ProjectileDetails.m_arcTrajectory, m_dataBase);
                LifetimeRemaining = Time.FromSeconds(arc.MaxLifeTime);
            }

            Aoes = new List<DBGame.Aoe>(2);
            if (ProjectileDetails.m_primaryAoe != m_dataBase.m_globalNullEntries.m_aoeNull)
            {
                Aoes.Add(m_dataBase.Get(ProjectileDetails.m_primaryAoe));
            }

            if (ProjectileDetails.m_secondaryAoe != m_dataBase.m_globalNullEntries.m_aoeNull)
            {
                Aoes.Add(m_dataBase.Get(ProjectileDetails.m_secondaryAoe));
            }

            projManager = manager;
            
            bool isLocalPlayer = manager.GameplaySession.LocalPlayer == instigator;
            projectileGameObject = World.SpawnVFX(projManager.ProjectilesContainer, isLocalPlayer ? ProjectileDetails.m_allyVisuals : ProjectileDetails.m_enemyVisuals, parent: null, worldPointGlobal: WorldPosition, worldRotationGlobal: rotation);
            
            SpawnFireVFX(createdByWeaponAbility, Instigator);

            FireProjectle(ProjectileDetails.m_homing, ProjectileDetails.m_arced, target, worldPosTarget, Speed, WorldPosition, rotation, arc);
        }

        /// <summary>
        /// Matches the exact setup, but then runs one fixed-step update of length spawnTimeOffset.
        /// This catches the projectile up on time already elapsed since it was fired.
        /// </summary>
        private void SetupInternalsServerPredicted(DBGame.Projectile.ID projectileID, Weapon.ID weapID, Vector3 position, Quaternion rotation, Player instigator, ITarget target, Vector3? worldPosTarget, ProjectileManagerComponent manager, bool wasCreatedByWeaponAbility, float spawnTimeOffset)
        {
            World   = manager.World;
            Vector3 move = rotation * Vector3.Front;

            projectileDetailsID = projectileID;
            WeaponID = weapID;
            ProjectileDetails = m_dataBase.Get(projectileID);
            LifetimeRemaining = LifetimeTotal;
            Velocity = move * Speed;
            Instigator = instigator;
            instigatorEffectManager = Instigator.GetComponent<EffectManagerComponent>();
            WorldPosition = position;
            projectileTarget = target;

            if (projectileTarget != null)
            {
                projectileTarget.OnTargetDestroyed += Target_OnTargetDestroyed;
            }

            if (ProjectileDetails.m_arcTrajectory != m_dataBase.m_globalNullEntries.m_arcNull)
            {
                arc = new ArcTrajectory(ProjectileDetails.m_arcTrajectory, m_dataBase);
                LifetimeRemaining = Time.FromSeconds(arc.MaxLifeTime);
            }

            Aoes = new List<DBGame.Aoe>(2);
            if (ProjectileDetails.m_primaryAoe != m_dataBase.m_globalNullEntries.m_aoeNull)
            {
                Aoes.Add(m_dataBase.Get(ProjectileDetails.m_primaryAoe));
            }

            if (ProjectileDetails.m_secondaryAoe != m_dataBase.m_globalNullEntries.m_aoeNull)
            {
                Aoes.Add(m_dataBase.Get(ProjectileDetails.m_secondaryAoe));
            }

            projManager = manager;

            Quaternion vfxrotation = rotation;

            bool isLocalPlayer = manager.GameplaySession.LocalPlayer == instigator;
            projectileGameObject = World.SpawnVFX(projManager.ProjectilesContainer, isLocalPlayer ? ProjectileDetails.m_allyVisuals : ProjectileDetails.m_enemyVisuals, parent: null, worldPointGlobal: WorldPosition, worldRotationGlobal: vfxrotation);
            
            SpawnFireVFX(wasCreatedByWeaponAbility, Instigator);

            FireProjectle(ProjectileDetails.m_homing, ProjectileDetails.m_arced, target, worldPosTarget, Speed, WorldPosition, rotation, arc);

            // For example, an offset of 0.1 s takes 0.1 s off the lifetime, advances the motion
            // and checks collisions along that stretch. An offset at or past the lifetime makes
            // the projectile time out at once.
            OnConstantUpdate(Time.FromSeconds(spawnTimeOffset));
        }

        /// <summary>
        /// On the server this sets up only the data fields, with no visual and no motion started.
        /// On a client it spawns and fires from the given position and catches up by
        /// spawnTimeOffset. It then calls FlipPredictors, moves WorldPosition to the visual launch
        /// point and fires again from there, calls FlipPredictors once more and sets the lerp time.
        /// </summary>
        void SetupInternalsLerpedServerPredicted(DBGame.Projectile.ID projectileID, Weapon.ID weapID, Ability.ID abilityID, Vector3 position, Quaternion rotation, Player instigator, ITarget target, Vector3? worldPosTarget, ProjectileManagerComponent manager, float spawnTimeOffset, float lerpTime)
        {
            World = manager.World;
            var move = rotation * Vector3.Front;

            projectileDetailsID = projectileID;
            WeaponID = weapID;
            ProjectileDetails = m_dataBase.Get(projectileID);
            LifetimeRemaining = LifetimeTotal;
            Velocity = move * Speed;
            Instigator = instigator;
            instigatorEffectManager = Instigator.GetComponent<EffectManagerComponent>();
            WorldPosition = position;
            projectileTarget = target;

            if (projectileTarget != null)
            {
                projectileTarget.OnTargetDestroyed += Target_OnTargetDestroyed;
            }

            if (ProjectileDetails.m_arcTrajectory != m_dataBase.m_globalNullEntries.m_arcNull)
            {
                arc = new ArcTrajectory(ProjectileDetails.m_arcTrajectory, m_dataBase);
                LifetimeRemaining = Time.FromSeconds(arc.MaxLifeTime);
            }

            Aoes = new List<DBGame.Aoe>(2);
            if (ProjectileDetails.m_primaryAoe != m_dataBase.m_globalNullEntries.m_aoeNull)
            {
                Aoes.Add(m_dataBase.Get(ProjectileDetails.m_primaryAoe));
            }

            if (ProjectileDetails.m_secondaryAoe != m_dataBase.m_globalNullEntries.m_aoeNull)
            {
                Aoes.Add(m_dataBase.Get(ProjectileDetails.m_secondaryAoe));
            }

            projManager = manager;

            if (!World.IsServer())
            {
                Quaternion vfxrotation = rotation;

                // Ability shots keep the given rotation for the visual; weapon shots take the
                // rotation of the first muzzle, or of the player's GameObject when there are no
                // muzzles.
                if (Instigator != null && !createdByWeaponAbility)
                {
                    GameObject projectileLaunchPoint = Instigator.EquippedWeaponMuzzleObjects.Length == 0 ? Instigator.GameObject : Instigator.EquippedWeaponMuzzleObjects[0];
                    vfxrotation = projectileLaunchPoint.WorldRotation;
                }

                projectileGameObject = World.SpawnVFX(projManager.ProjectilesContainer, instigator.IsLocalPlayer ? ProjectileDetails.m_allyVisuals : ProjectileDetails.m_enemyVisuals, parent: null, worldPointGlobal: WorldPosition, worldRotationGlobal: vfxrotation);
                
                SpawnFireVFX(createdByWeaponAbility, Instigator);

                FireProjectle(ProjectileDetails.m_homing, ProjectileDetails.m_arced, target, worldPosTarget, Speed, WorldPosition, rotation, arc);

                // Advances the first firing by the time already elapsed, as in the predicted
                // setup.
                OnConstantUpdate(Time.FromSeconds(spawnTimeOffset));

                FlipPredictors();
                if(!createdByWeaponAbility && instigator != null && instigator.EquippedWeaponMuzzleObjects != null)
                {
                    // Weapon shots restart from the mean muzzle position. For example, muzzles at
                    // (0,1,0) and (2,1,0) give (1,1,0).
                    WorldPosition = CalculateAverageMuzzlePositionClient(Instigator);
                }
                else
                {
                    DBGame.Weapon w = m_dataBase.Get(WeaponID);
                    if (createdByWeaponAbility)
                    {
                        Ability ability = m_dataBase.Get(abilityID);
                        // Ability shots start above the player by m_verticalOffset and ahead along
                        // the firing direction by m_horizontalOffset. For example, offsets 1.5 and
                        // 0.5 with forward (0,0,1) give the player position plus (0,1.5,0.5).
                        WorldPosition = instigator.WorldPosition + Vector3.Up * ability.m_verticalOffset + move * ability.m_horizontalOffset;
                    }
                    else
                    {
                        WorldPosition = position;
                    }
                    
                }
                
                // Fires again from the newly chosen WorldPosition. The two FlipPredictors calls
                // around this step come in that order on every client path.
                FireProjectle(ProjectileDetails.m_homing, ProjectileDetails.m_arced, target, worldPosTarget, Speed, WorldPosition, rotation, arc);

                FlipPredictors();

                // Passes the caller's lerpTime to the base class.
                SetLerpTime(lerpTime);
            }
        }

        /// <summary>
        /// Spawns the muzzle flash. It stops early when the entry has no flash for this viewer or
        /// no attach point is found. Weapon shots get one flash on every equipped muzzle object,
        /// and ability shots get a single flash on the ability fire node.
        /// </summary>
        private void SpawnFireVFX(bool isAbility, Player instigator)
        {
            DBGame.VFX.ID muzzleFlashVfx = GetMuzzleFlashVfx(instigator);
            if (muzzleFlashVfx == m_dataBase.m_globalNullEntries.m_vFXNull) { return; }

            DBGame.Weapon weapon = m_dataBase.Get(WeaponID);

            GameObject[] whatWasHit = null;

            if(!isAbility && instigator.EquippedWeaponMuzzleObjects != null)
            {
                whatWasHit = instigator.EquippedWeaponMuzzleObjects;
            }
            else if(isAbility && instigator.EquipmentComponent.AbilityFirePosNode != null)
            {
                whatWasHit = new GameObject[] { instigator.EquipmentComponent.AbilityFirePosNode };
            }

            if (whatWasHit == null) { return; }

            foreach (GameObject go in whatWasHit)
            {
                this.World.SpawnVFXAsync(go, muzzleFlashVfx, "muzzleFlash");
            }
        }

        /// <summary>
        /// The local player sees the ally flash and everyone else sees the enemy flash, matching
        /// the choice of projectile visuals.
        /// </summary>
        private DBGame.VFX.ID GetMuzzleFlashVfx(Player instigator)
        {
            return instigator.IsLocalPlayer ? ProjectileDetails.m_allyMuzzleFlashVFX : ProjectileDetails.m_enemyMuzzleFlashVFX;
        }

        /// <summary>
        /// Mean of all muzzle positions. When the player has no muzzles it returns the player's
        /// position, which also avoids dividing by zero.
        /// </summary>
        private Vector3 CalculateAverageMuzzlePositionClient(Player instigator)
        {
            if (instigator.EquippedWeaponMuzzleObjects.Length == 0) { return instigator.WorldPosition; }

            Vector3 avg = Vector3.Zero;

            foreach (GameObject go in instigator.EquippedWeaponMuzzleObjects)
            {
                avg += go.WorldPosition;
            }

            return avg / instigator.EquippedWeaponMuzzleObjects.Length;
        }

        /// <summary>
        /// Chooses the movement mode. Arced wins over homing when both flags are set, and homing
        /// without a target falls back to a straight line. Arced shots aim at the explicit end
        /// point first, then at the target's focal point, then straight ahead.
        /// </summary>
        public void FireProjectle(bool isHoming, bool isArc, ITarget target, Vector3? endpos, float speed, Vector3 position, Quaternion rotation, ArcTrajectory arc)
        {
            if (!isHoming && !isArc)
            {
                if (endpos != null)
                {
                    MoveToLinear(endpos.Value, speed);
                }
                else
                {
                    // With no end point the projectile aims a little beyond its reach. For
                    // example, speed 20 and a 2 s lifetime give a point 20 × 2.25 = 45 units
                    // ahead, so it times out before reaching it.
                    MoveToLinear(position + rotation * Vector3.Front * (speed * (LifetimeTotal.Seconds + 0.25f)), speed);
                }
            }
            else if (isArc)
            {
                if (endpos != null)
                {
                    JumpToArced(endpos.Value, speed, arc);
                }
                else if (target != null)
                {
                    JumpToArced(target.FocalPoint, speed, arc);
                }
                else
                {
                    JumpToArced(position + rotation * Vector3.Front * (speed * (LifetimeTotal.Seconds + 0.25f)), speed, arc);
                }
            }
            else if (isHoming)
            {
                if (target != null)
                {
                    // Homing starts along the firing direction and turns toward the target at the
                    // entry's m_homingRate.
                    MoveToTarget(target, rotation * Vector3.Front, ProjectileDetails.m_homingRate, speed);
                }
                else
                {
                    MoveToLinear(position + rotation * Vector3.Front * (speed * (LifetimeTotal.Seconds + 0.25f)), speed);
                }
            }
        }

        /// <summary>
        /// base.Destroy runs first. The cleanup below is guarded by World, which is set to null
        /// here, so a second call skips it.
        /// </summary>
        public override void Destroy()
        {
            base.Destroy();

            if (World != null)
            {
                if (projectileGameObject != null)
                {
                    projectileGameObject.Destroy();
                    projectileGameObject = null;
                }

                if (projectileTarget != null)
                {
                    projectileTarget.OnTargetDestroyed -= Target_OnTargetDestroyed;
                }

                // Drops references to the predictor, world, database entry, instigator, manager
                // and target. Any later update that reads them would fail, so the manager must
                // stop updating the projectile once it is destroyed.
                positionPredictor = null;
                World = null;
                ProjectileDetails = null;
                Instigator = null;
                projManager = null;
                projectileTarget = null;
            }
        }

        /// <summary>
        /// Moves the projectle forward, according to it's speed and checks for collisions along the way
        /// </summary>
        /// <param name="delta">Time passed since last update loop.</param>
        public override void OnConstantUpdate(Time delta)
        {
            // The lifetime is checked before moving, so the step that expires the projectile does
            // not advance it or test collisions.
            LifetimeRemaining -= delta;
            if (LifetimeRemaining.Milliseconds <= 0)
            {
                OnProjectileTimeOut(WorldPosition);
                return;
            }
            else
            {
                base.OnConstantUpdate(delta);
                m_LastUpdateTime = m_CurrentUpdateTime;
                // End time of this step. For example, with a 1/30 s step and 59 frames done it is
                // 60/30 = 2.0 s.
                m_CurrentUpdateTime = (World.TotalConstantFrames + 1) * World.ConstantDeltaTime;

                // Collisions are tested only when the projectile moved, along the segment from the
                // previous to the current simulated position.
                if (oldWorldPosition != WorldPosition)
                {
                    Line3 projectilePath = Line3.FromPoints(oldWorldPosition, WorldPosition);
                    CheckForCollisions(projectilePath);
                }
            }
        }

        /// <summary>
        /// Runs every rendered frame. It places the visual between the last two fixed-step
        /// positions and, while a target is tracked, turns it to face that target; otherwise the
        /// visual keeps its spawn rotation.
        /// </summary>
        public override void OnUpdate(Time delta)
        {
            base.OnUpdate(delta);

            if (projectileGameObject != null)
            {
                projectileGameObject.WorldPosition = Vector3.Lerp(oldWorldPosition, WorldPosition, InterpolationFactor());

                if (projectileTarget != null)
                {
                    Vector3 dir = projectileTarget.WorldPosition - WorldPosition;
                    // A zero vector cannot be normalized, so the rotation is left unchanged when
                    // the projectile sits exactly on the target.
                    if (dir.IsZero == false)
                    {
                        Quaternion projectileRotation = Quaternion.LookRotation(dir.GetNormalized(), Vector3.Up);
                        projectileGameObject.WorldRotation = projectileRotation; 
                    }
                }
            }
        }

        /// <summary>
        /// Reacts only to the tracked target. Unsubscribing here means Destroy later finds no
        /// target to unhook.
        /// </summary>
        private void Target_OnTargetDestroyed(ITarget target)
        {
            if(projectileTarget == target)
            {
                projectileTarget.OnTargetDestroyed -= Target_OnTargetDestroyed;
                projectileTarget = null;
            }
        }

        /// <summary>
        /// Performs a swap interpolation.
        /// </summary>
        private float InterpolationFactor()
        {
            // Time elapsed since the end of the previous step, less one step, in units of step
            // length. For example, with a 0.1 s step, a previous end of 1.0 s and a total time of
            // 1.15 s, this gives 0.5.
            Time timeSinceLastUpdate = World.TotalTime - m_LastUpdateTime - World.ConstantDeltaTime;
            float step = timeSinceLastUpdate / World.ConstantDeltaTime;
            if(step < 0)
            {
                // Times before that point give a small damped value instead of a hard clamp. For
                // example, a step of −0.5 gives −√0.53 × 0.4 + 0.07 ≈ −0.22, and values just below
                // zero give about 0.0007, so the curve meets the clamped range almost
                // continuously.
                step = -GameMath.Sqrt(-step + 0.03f) * 0.4f + 0.07f;
            }
            else
            {
                // Times past the current step are capped at 1, so the visual never runs ahead of
                // WorldPosition.
                step = Ixtarex.Engine.GameMath.Clamp01(step);
            }

            return step;
        }

        private void CheckForCollisions(Line3 projectilePath)
        {
            // First tests for overlap at the start of the path, on character, terrain and
            // collision-proxy layers. The first overlapping collider other than the instigator's
            // own controller counts as a hit at the start point.
            IEnumerable<ICollider> collidersHit = collisionProvider.CollideWithSphere(projectilePath.Start, ProjectileDetails.m_colliderRadius, CollisionLayersUtils.CharacterMask | CollisionLayersUtils.Terrain | CollisionLayersUtils.CollisionProxy);

            foreach (var collider in collidersHit)
            {
                if(collider == Instigator.CharacterController)
                {
                    continue;
                }

                // An overlap has no contact point, so the start of the segment is used as the
                // impact point.
                projectilePath.End = projectilePath.Start;
                ITarget projectileHitTarget = ((PhysicsObjectComponent)collider).UserData as ITarget;

                OnProjectileHit(projectilePath.End, projectileHitTarget);
                return;
            }

            // Then sweeps the sphere along the whole segment, ignoring the instigator's
            // controller, and uses only the closest contact.
            CollisionResult retValStaticCollision = collisionProvider.SphereSweepClosest(projectilePath.Start, ProjectileDetails.m_colliderRadius, projectilePath.NormalizedDirection, projectilePath.Direction.Length, CollisionLayersUtils.CharacterMask | CollisionLayersUtils.Terrain | CollisionLayersUtils.CollisionProxy, Instigator.CharacterController);

            if (retValStaticCollision.Collided)
            {
                // The impact point is pushed 0.1 units out along the surface normal, so effects
                // and the AoE line-of-sight tests start just outside the surface that was hit.
                projectilePath.End = retValStaticCollision.CollisionPoint + retValStaticCollision.CollisionNormal * 0.1f;
                ITarget projectileHitTarget = ((PhysicsObjectComponent)retValStaticCollision.Collider).UserData as ITarget;

                OnProjectileHit(projectilePath.End, projectileHitTarget);
            }
        }
        
        /// <summary>
        /// Ability-fired projectiles report no special cause, and weapon-fired ones report
        /// Projectile.
        /// </summary>
        private DamageSource GetDamageSource()
        {
            return new DamageSource { Instigator = this.Instigator, WeaponID = WeaponID, SpecialDamageCause = createdByWeaponAbility? DamageSource.SpecialDamageCauses.None : DamageSource.SpecialDamageCauses.Projectile };
        }

        /// <summary>
        /// Applies direct damage, then AoEs, then displacement, then hit effects. It raises
        /// HitTarget with a possibly null target and finally queues destruction through the manager
        /// instead of destroying here. The hit sound plays only when a hit VFX is configured.
        /// </summary>
        private void OnProjectileHit(Vector3 endPos, ITarget projectileHitTarget)
        {
            DamageSource customSource = this.GetDamageSource();

            ApplyDamageToTarget(projectileHitTarget, customSource);
            ApplyAoes(endPos, customSource);
            ApplyProjectileOnHitEffects(endPos);

            DBGame.VFX.ID hitFX = Instigator.IsLocalPlayer ? ProjectileDetails.m_allyHitFX : ProjectileDetails.m_enemyHitFX;

            if (hitFX != m_dataBase.m_globalNullEntries.m_vFXNull)
            {
                // The effect is rotated only by the yaw of WorldRotation, so it stays upright.
                World.SpawnVFXAsync(projManager.ProjectilesContainer, hitFX, worldPointGlobal: endPos, worldRotationGlobal: Quaternion.FromAngleAxis(Angle.FromRadians(this.WorldRotation.EuleurRad.Y), Vector3.Up));

                if(m_dataBase.m_globalNullEntries.m_projectileSoundNull != ProjectileDetails.m_sfx)
                {
                    this.projectileGameObject?.PlaySound(m_dataBase.Get(ProjectileDetails.m_sfx).m_hitSfx);
                }
            }

            HitTarget?.Invoke(this, this.Instigator, projectileHitTarget);
            
            projManager.QueueDestroyProjectile(this);
        }

        /// <summary>
        /// A timeout deals no direct damage, but every configured AoE still goes off at the current
        /// position. The timeout sound, like the hit sound, needs a timeout VFX to be configured.
        /// </summary>
        private void OnProjectileTimeOut(Vector3 endPos)
        {
            DamageSource customSource = this.GetDamageSource();

            ApplyAoes(endPos, customSource);

            if (ProjectileDetails.m_timeOutFX != m_dataBase.m_globalNullEntries.m_vFXNull)
            {
                World.SpawnVFXAsync(projManager.ProjectilesContainer, ProjectileDetails.m_timeOutFX, worldPointGlobal: endPos, worldRotationGlobal: Quaternion.FromAngleAxis(Angle.FromRadians(this.WorldRotation.EuleurRad.Y), Vector3.Up));

                if (m_dataBase.m_globalNullEntries.m_projectileSoundNull != ProjectileDetails.m_sfx)
                {
                    this.projectileGameObject?.PlaySound(m_dataBase.Get(ProjectileDetails.m_sfx).m_timeOutSfx);
                }
            }

            projManager.QueueDestroyProjectile(this);
        }

        /// <summary>
        /// A null target, such as terrain, gets neither damage nor HitEvent. Damage uses the
        /// entry's m_damage and m_interruptLevel.
        /// </summary>
        private void ApplyDamageToTarget(ITarget target, DamageSource source)
        {
            if (target != null)
            {
                EffectManagerComponent.ApplyDamage(instigatorEffectManager, target, ProjectileDetails.m_damage, ProjectileDetails.m_interruptLevel, source);

                // Publish generic hit event
                target.GameObject.RaiseEvent(HitEvent, new HitEventArgs(projectileDetailsID, WeaponID, Instigator, target));
            }
        }

        /// <summary>
        /// With OnHitTeleport the instigator is moved to the horizontal XZ position of the impact
        /// point. Every other displacement type does nothing here.
        /// </summary>
        private void ApplyProjectileOnHitEffects(Vector3 endPos)
        {
            switch (ProjectileDetails.m_displacementType)
            {
                case DBGame.ProjectileDisplacementTypes.OnHitTeleport:
                    Instigator.Teleport(endPos.Sizzle.XZ, 0f);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// For each AoE, every character collider within m_radius of the impact point takes
        /// m_splashDamage. The instigator is skipped unless the AoE allows friendly fire. A clear
        /// line from the impact point to the target's focal point, past terrain and collision
        /// proxies, is required. A target inside both AoEs is damaged once by each.
        /// </summary>
        private void ApplyAoes(Vector3 endPos, DamageSource source)
        {
            foreach (var aoe in Aoes)
            {
                IEnumerable<ICollider> collidersHit = collisionProvider.CollideWithSphere(endPos, aoe.m_radius, CollisionLayersUtils.CharacterMask);
                foreach (var collider in collidersHit)
                {
                    ITarget target = ((PhysicsObjectComponent)collider).UserData as ITarget;

                    if (!aoe.m_friendlyFire && target == Instigator) { continue; }

                    if (collisionProvider.CollideAnyWithLine(Line3.FromPoints(endPos, target.FocalPoint), CollisionLayersUtils.Terrain | CollisionLayersUtils.CollisionProxy) == false)
                    {
                        EffectManagerComponent.ApplyDamage(instigatorEffectManager, target, aoe.m_splashDamage, aoe.m_interruptLevel, source);

                        // Publish the specific aoe hit event
                        Aoe.ID aoeID = (ReferenceEquals(aoe, Aoes[0]) && ProjectileDetails.m_primaryAoe != m_dataBase.m_globalNullEntries.m_aoeNull) ? ProjectileDetails.m_primaryAoe : ProjectileDetails.m_secondaryAoe;
                        // The primary id is reported only when this AoE is Aoes[0] and a primary
                        // is configured. If only a secondary exists it sits at Aoes[0] and the
                        // secondary id is reported.
                        target.GameObject.RaiseEvent(AoeHitEvent, new AoeHitEventArgs(aoeID, projectileDetailsID, WeaponID, Instigator, target));
                    }
                }
            }
        }

        /// <summary>
        /// IsVisible is stored even when there is no visual object; the object's Enabled flag
        /// simply follows it when one exists.
        /// </summary>
        public void SetVisibility(bool visible)
        {
            IsVisible = visible;
            if (visible && projectileGameObject != null)
            {
                projectileGameObject.Enabled = true;
            }
            else if (projectileGameObject != null)
            {
                projectileGameObject.Enabled = false;
            }
        }

        public Quaternion WorldRotation { get; set; }

        public Weapon.ID WeaponID { get; private set; }

        public DBGame.Projectile ProjectileDetails { get; private set; }

        public List<Aoe> Aoes { get; private set; }

        /// <summary>
        /// Read from the database entry, so it is only valid between setup and Destroy.
        /// </summary>
        public float Speed
        {
            get { return ProjectileDetails.m_moveSpeed; }
        }

        public Vector3 Velocity { get; private set; }

        public World World { get; private set; }

        /// <summary>
        /// Converted from the entry's m_lifetime in seconds. FireProjectle uses it for
        /// straight-ahead reach even on arced shots.
        /// </summary>
        public Time LifetimeTotal
        {
            get { return Time.FromSeconds(ProjectileDetails.m_lifetime); }
        }

        public Player Instigator { get; private set; }

        /// <summary>
        /// Returns true unconditionally.
        /// </summary>
        public bool CanBeOccludedByTerrain
        {
            get
            {
                return true;
            }
        }

        public bool IsVisible { get; set; }

        /// <summary>
        /// The simulated position, which can be ahead of the interpolated visual.
        /// </summary>
        public Vector3 FocalPoint
        {
            get
            {
                return WorldPosition;
            }
        }
    }
}
