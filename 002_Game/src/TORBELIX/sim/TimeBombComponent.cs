/*
 * Runs a placed bomb through countdown, explosion and removal on fixed updates, and damages nearby
 * players with damage that falls off over distance. OnCreate caches the gameplay session and the
 * spatial partitioner. OnStart looks up the TimeBomb config by name, awards the creation sponsor
 * score and plays the tick sound. OnConstantUpdate adds up fixed time and moves to the next phase
 * once each config threshold is reached. Each hit player takes damage through its
 * EffectManagerComponent, which also raises a spectator tracking event and may award success
 * score.
 */
using DBGame;
using System.ComponentModel;
using Component = Ixtarex.Engine.Component;
using Game;
using UserInterface;
using Ixtarex.Collections;
using Ixtarex.Components;
using Ixtarex.Components.Utils;
using Ixtarex.Engine;
using Ixtarex.Logs;
using Ixtarex.Sequences;
using Ixtarex.Templates;
using Newtonsoft.Json.Linq;
using static TORBELIX.sim.EffectManagerComponent;
using static TORBELIX.sim.DamageSource;

namespace TORBELIX.sim
{
    public class TimeBombComponent : Component, ISponsorAction
    {
        /// <summary>
        /// Phases advance only forward, one step at a time, in OnConstantUpdate.
        /// </summary>
        private enum Phase
        {
            Countdown,
            Explosion,
            DelayDestroy,
        }

        /// <summary>
        /// Seconds spent in the current phase; each threshold is subtracted rather than reset, so
        /// overshoot carries into the next phase.
        /// </summary>
        private float timer = 0.0f;
        private GameplaySessionComponent gameplay;
        private SpatialPartitionBaseComponent spatialPartitioner;
        private Phase phase;
        /// <summary>
        /// Stays null when the database or the named entry is not found.
        /// </summary>
        private TimeBomb bombConfig;
        private uint sync;

        /// <summary>
        /// Name looked up in the game database in OnStart.
        /// </summary>
        public string TimeBombDBName { get; set; } = "Default";

        // ISponsorAction implementation
        [Browsable(false), TemplateIgnore(true)]
        public string CreatedByID { get; set; }
        [Browsable(false), TemplateIgnore(true)]
        public string CreatedForID { get; set; }

        [Browsable(false), TemplateIgnore(true)]
        public int CreateScore { get; set; }

        [Browsable(false), TemplateIgnore(true)]
        public int SuccessScore { get; set; }

        [Browsable(false), TemplateIgnore(true)]
        public AddSponsorScoreDelegate AddSponsorScore { get; set; }

        [SyncReliable]
        private uint Sync
        {
            get => sync;
            set => NotifySet(ref sync, value);
        }

        public override void OnStart()
        {
            base.OnStart();

            // Bumping the synced counter makes NotifySet record a change each time the bomb
            // starts.
            Sync++;
            phase = Phase.Countdown;

            var database = World.GetDatabaseGame();
            TimeBomb.ID id = default;
            if (null != database && database.Find(TimeBombDBName, out id))
            {
                bombConfig = database.Get(id);
            }

            // The creation score is awarded once at start, before any damage is done.
            AddSponsorScore?.Invoke(this, CreateScore);

            this.GameObject.PlaySound(AudioTypes.SoundEffectStrings[AudioTypes.SoundEffects.TimeBombTick]);
        }

        public override void OnConstantUpdate()
        {
            base.OnConstantUpdate();

            // Time is added before the switch, so this step's time counts toward the current
            // phase's threshold.
            timer += World.ConstantDeltaTime.Seconds;

            switch (phase)
            {
                case Phase.Countdown:
                    // With a 3 s fuse and a 0.02 s step, a timer of 3.01 spawns the effect and
                    // leaves 0.01 for the Explosion phase.
                    if (timer >= bombConfig.m_fuseTime)
                    {
                        World.SpawnVFXAsync(this.GameObject.Parent, bombConfig.m_vFX, null, this.GameObject.WorldPosition);
                        timer -= bombConfig.m_fuseTime;
                        phase = Phase.Explosion;
                    }
                    break;
                case Phase.Explosion:
                    // Damage lands m_destroyDelay seconds after the effect spawns, not at the same
                    // moment.
                    if (timer >= bombConfig.m_destroyDelay)
                    {
                        DamagePlayersInRadiusOnServer();
                        timer -= bombConfig.m_destroyDelay;
                        phase = Phase.DelayDestroy;
                    }
                    break;
                case Phase.DelayDestroy:
                    // Destroys on the first step after the damage, with no timer check.
                    this.GameObject.Destroy();
                    break;
            }
        }

        protected override void OnCreate()
        {
            base.OnCreate();

            gameplay = World.GetGlobalComponent<GameplaySessionComponent>();
            spatialPartitioner = World.FindSpatialPartitioner();
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();

            gameplay = null;
            spatialPartitioner = null;
        }

        private void DamagePlayersInRadiusOnServer()
        {
            // The sphere query finds candidates; the exact distance is checked again below.
            foreach (Player player in spatialPartitioner.FindWithinSphere<Player>(
                GameObject.WorldPosition, bombConfig.m_damageRadius))
            {
                float distance = Vector3.Distance(player.WorldPosition, this.GameObject.WorldPosition);

                // Players who are already dead are skipped, and a player exactly on the radius
                // still counts.
                if (distance <= bombConfig.m_damageRadius &&
                    player.IsAlive
                    )
                {
                    // The fraction distance / radius runs from 0 at the centre to 1 at the edge,
                    // so with max 100, min 20 and half the radius, the damage is 60.
                    float damageDone = GameMath.Lerp(bombConfig.m_maxDamage, bombConfig.m_minDamage,
                        distance / bombConfig.m_damageRadius);

                    DamageSource? damageSource = null;

                    // A source naming the creator is attached only when CreatedByID is set and
                    // found in the session records; otherwise the damage has no source.
                    if (null != CreatedByID && gameplay.PlayerRecords.TryGetValue(CreatedByID,
                        out PlayerRecordComponent creatorRecord))
                    {
                        damageSource = new DamageSource
                        {
                            Instigator = creatorRecord.Player,
                            SpecialDamageCause = SpecialDamageCauses.Ghost
                        };
                    }

                    var effectCompManager = player.GetComponent<EffectManagerComponent>();
                    EffectManagerComponent.ApplyDamage(effectCompManager, player, damageDone, bombConfig.m_interruptLevel, damageSource);

                    // Built after the damage is applied, so !player.IsAlive reports whether this
                    // hit left the player dead; the damage is rounded to an int.
                    var timeBombArgs = new GameTrackingComponent.SpectatorActionDamageDoneArgs(
                        CreatedByID, GameMath.RoundInt(damageDone),
                        GameObject.WorldPosition.Sizzle.XZ,
                        GameTrackingComponent.ServerItemName.TIME_BOMB, !player.IsAlive, player.GetIsOpeningChest());

                    World.RaiseEvent(GameTrackingComponent.SpectatorActionDamageDoneEvent, timeBombArgs);

                    // The success score is awarded once for each damaged player whose ID differs
                    // from CreatedForID, so hitting three such players awards it three times.
                    if (player.ID != CreatedForID)
                    {
                        AddSponsorScore?.Invoke(this, SuccessScore);
                    }
                }
            }
        }
    }
}
