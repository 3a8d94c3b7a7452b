/*
 * Applies one radial damage burst around its game object and then removes the object. After
 * OnStart, OnUpdate waits DamageDelay seconds and damages living players within Radius. Damage
 * falls from MaxDamage at the centre to MinDamage at the edge. The same pass fires the caller's
 * callbacks and sponsor scoring, and the object is destroyed DestroyDelay seconds later. OnCreate
 * must cache the gameplay session and spatial partitioner before the damage pass, which uses both.
 */
using Game;
using Ixtarex.Engine;
using Ixtarex.Templates;
using System;
using System.ComponentModel;
using Component = Ixtarex.Engine.Component;

namespace TORBELIX.sim
{
    public class RadialDamageComponent : Component, ISponsorAction
    {
        /// <summary>
        /// Damage happens once, on leaving DelayDamage; DelayDestroy only waits for removal.
        /// </summary>
        private enum Phase { DelayDamage, DelayDestroy }

        // The delay from creation to do damage (for visual effect to kick in)
        public float DamageDelay { get; set; } = .125f;
        public float DestroyDelay { get; set; } = 2f;
        public float Radius { get; set; } = 5f;
        public float MinDamage { get; set; } = 10f;
        public float MaxDamage { get; set; } = 20f;
        public float InterruptLevel { get; set; } = 0f;

        [Browsable(false)]
        [TemplateIgnore(true)]
        public string CreatedByID { get; set; }

        [Browsable(false)]
        [TemplateIgnore(true)]
        public string CreatedForID { get; set; }

        /// <summary>
        /// Invoked for each damaged player during the single damage pass, then cleared along with
        /// OnExplosionEnded so neither fires again.
        /// </summary>
        public Action<Player, float> OnDamagedPlayer;
        public Action OnExplosionEnded;

        [SyncReliable(false, -1, SyncAttribute.DirtyAttributeMode.Set)]
        uint Sync
        {
            get { return sync; }
            set { NotifySet(ref sync, value, nameof(Sync)); }
        }
        uint sync;

        GameplaySessionComponent gameplay;
        SpatialPartitionBaseComponent spatialPartitioner;

        float timer;
        Phase phase;

        [Browsable(false)]
        [TemplateIgnore(true)]
        public int CreateScore { get; set; }

        [Browsable(false)]
        [TemplateIgnore(true)]
        public int SuccessScore { get; set; }

        [Browsable(false)]
        [TemplateIgnore(true)]
        public AddSponsorScoreDelegate AddSponsorScore { get; set; }

        public override void OnStart()
        {
            base.OnStart();

            // Spring Runtime triggers this message a couple of frames before the synced params are actually set.
            // Since we only enable the CL on the client once we've got this message, we may now have the correct
            // sync positions we need to do the explosion and damage on the client side.
            // To avoid doubling the code, a simple counter can be changed on the server to re-trigger this method
            // on the client. 
            ++Sync;

            phase = Phase.DelayDamage;
        }

        public override void OnUpdate()
        {
            base.OnUpdate();

            timer += World.DeltaTime.Seconds;

            switch (phase)
            {
                case Phase.DelayDamage:
                    if (timer >= DamageDelay)
                    {
                        DamagePlayersInRadiusOnServer();

                        OnDamagedPlayer = null;

                        // Fires after every hit in this pass has been applied and reported.
                        OnExplosionEnded?.Invoke();
                        OnExplosionEnded = null;

                        // Subtracting keeps the overshoot, so the destroy wait counts from when
                        // damage was due: with defaults, a timer of 0.15 leaves 0.025, and the
                        // object goes about 2.125 seconds after start.
                        timer -= DamageDelay;
                        phase = Phase.DelayDestroy;
                    }
                    break;
                case Phase.DelayDestroy:
                    if (timer >= DestroyDelay)
                    {
                        GameObject.Destroy();
                    }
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

        void DamagePlayersInRadiusOnServer()
        {
            var findResult = spatialPartitioner.FindWithinSphere<Player>(GameObject.WorldPosition, Radius);

            foreach (var player in findResult)
            {
                float dist = Vector3.Distance(player.WorldPosition, GameObject.WorldPosition);

                // Only living players whose exact distance is at most Radius are hit, whatever the
                // sphere query returned.
                if (dist <= Radius && player.IsAlive)
                {
                    // Interpolates from MaxDamage at the centre toward MinDamage at the edge by
                    // dist / Radius; with defaults, a player 2.5 away gives t = 0.5 and 15 damage.
                    float damage = GameMath.Lerp(MaxDamage, MinDamage, dist / Radius);

                    PlayerRecordComponent attackerPR;
                    DamageSource? source = null;
                    // When the creator has no player record, source stays null and damage is
                    // applied with a null source.
                    if (CreatedByID != null && gameplay.PlayerRecords.TryGetValue(CreatedByID, out attackerPR))
                    {
                        source = new DamageSource
                        {
                            Instigator = attackerPR.Player,
                            SpecialDamageCause = DamageSource.SpecialDamageCauses.Ghost
                        };
                    }

                    var effectManager = player.GetComponent<EffectManagerComponent>();
                    EffectManagerComponent.ApplyDamage(effectManager, player, damage, InterruptLevel, source);

                    OnDamagedPlayer?.Invoke(player, damage);
                    // Sponsor score is added for each damaged player other than CreatedForID, so
                    // one explosion can award SuccessScore several times.
                    if (player.ID != CreatedForID)
                    {
                        AddSponsorScore?.Invoke(this, SuccessScore);
                    }
                }
            }
        }
    }
}
