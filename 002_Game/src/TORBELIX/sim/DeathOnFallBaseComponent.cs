/*
 * Base class for zones that punish players who fall out of the level; subclasses decide when a
 * player counts as fallen. OnStart hooks session start and finish to the subclass's abstract
 * handlers, snapshots the active spawn points, builds a death-on-fall damage source and loads the
 * named DeathOnFallParam from the game database. OnStop unhooks the session events. Subclasses
 * call OnPlayerInZone, which either kills instantly or optionally bounces the player back to safe
 * ground, applies the configured damage and raises OnPlayerFall.
 */
using DBGame;
using Game;
using Ixtarex.Aspects;
using Ixtarex.Engine;
using Ixtarex.Engine.PhysX;
using Ixtarex.Templates;
using Ixtarex.Util;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Component = Ixtarex.Engine.Component;
using System.Linq;
using static Game.Components.Sim.Character.MovementStateMachiene.MovementStateMachine;

namespace TORBELIX.sim
{
    public abstract class DeathOnFallBaseComponent : Component
    {
        /// <summary>
        /// Raised only for falls that are not instant deaths, after damage is applied.
        /// </summary>
        public System.Action<Player> OnPlayerFall;

        /// <summary>
        /// Set only when the name in DeathOnFallSettings is found in the database.
        /// </summary>
        protected DeathOnFallParam config;
        private DamageSource damageSource;

        private List<PlayerSpawnLocationComponent> spawnPoints;

        //abstract methods
        protected abstract void OnGameplayStarted();

        protected abstract void OnGameplayFinished();

        [Browsable(false)]
        [TemplateIgnore(true)]
        public Dictionary<string, string> DeathOnFallType => World.GetDatabaseGame().m_deathOnFallParams.Select(x => x.m_name).ToDictionary(x => x);

        [Choice(nameof(DeathOnFallType))]
        public string DeathOnFallSettings { get; set; } = "Default";

        public override void OnStart()
        {
            base.OnStart();
            var session = World.GetGlobalComponent<Game.GameplaySessionComponent>();
            session.OnSessionStarted += OnGameplayStarted;
            session.OnSessionFinished += OnGameplayFinished;

            // Spawn points are captured once here, so ones activated later are not used by the
            // bounce fallback.
            spawnPoints = World.EnumerateActiveComponents<PlayerSpawnLocationComponent>().ToList();
            damageSource = new DamageSource()
            {
                SpecialDamageCause = DamageSource.SpecialDamageCauses.DeathOnFall
            };

            var db = World.GetDatabaseGame();
            if (db.Find(DeathOnFallSettings, out DeathOnFallParam.ID configID))
            {
                config = db.Get(configID);
            }
        }

        public override void OnStop()
        {
            base.OnStop();
            var session = World.GetGlobalComponent<Game.GameplaySessionComponent>();
            session.OnSessionStarted -= OnGameplayStarted;
            session.OnSessionFinished -= OnGameplayFinished;
        }

        protected void OnPlayerInZone(Player p)
        {
            // Dead players are skipped, so a body still inside the zone is not punished again.
            if (p.IsAlive)
            {
                if (config.m_instantDeath)
                {
                    p.EnvironmentInstantKill();
                }
                else
                {
                    //do bounce
                    if (config.m_bounce)
                    {
                        DoBounce(p);
                    }

                    //apply damage
                    var effectManager = p.GetComponent<EffectManagerComponent>();
                    EffectManagerComponent.ApplyDamage(effectManager, p, config.m_damage, config.m_interruptLevel, damageSource);
                    OnPlayerFall?.Invoke(p);
                }
            }
        }

        private void DoBounce(Player p)
        {
            if (p.IsAlive)
            {
                var playerIndex = p.Index;

                var lastValidData = p.m_movementStateMachine.m_stateSharedData.LastValidPosition;
                if (!lastValidData.lastDir.IsZero)
                {
                    var dir = p.m_movementStateMachine.m_stateSharedData.LastValidPosition.lastDir;

                    // Gives ±1 on each horizontal axis from the last movement direction. For
                    // example, dir (0.3, 0, -2) gives (1, 0, -1). Subtracting it, scaled by
                    // m_landingOffsetScale, moves the landing point back against that movement,
                    // and Y stays unchanged.
                    var sign = new Vector3(dir.X < 0.0f ? -1 : 1, 0, dir.Z < 0.0f ? -1 : 1);

                    var lastPos = p.m_movementStateMachine.m_stateSharedData.LastValidPosition.lastPos - sign * config.m_landingOffsetScale;
                    // Zeroes the desired movement direction before teleporting, so movement does
                    // not carry on from the old input.
                    p.SetControllableDesiredDirection(Vector3.Zero);
                    // Only the XZ components are passed to Teleport; the stored height is dropped.
                    p.Teleport(lastPos.Sizzle.XZ, 0);
                }
                else
                {
                    // When no direction was recorded, the player goes to the nearest spawn point
                    // instead.
                    var closestSpawnLocation = GetClosestSpawnLocation(p);
                    p.Teleport(closestSpawnLocation.GameObject.WorldPosition.Sizzle.XZ, 0);
                }
            }
        }

        PlayerSpawnLocationComponent GetClosestSpawnLocation(Player p)
        {
            // Sorts by squared XZ distance, so no square roots are needed; FirstOrDefault yields
            // null when no spawn points were captured.
            var closestPoint = spawnPoints.OrderBy(x => (x.GameObject.WorldPosition.Sizzle.XZ - p.WorldPosition.Sizzle.XZ).LengthSq).FirstOrDefault();
            return closestPoint;
        }
    }
}
