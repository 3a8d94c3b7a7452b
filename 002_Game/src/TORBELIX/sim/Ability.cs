/*
 * Builds a runtime description of one ability from the game database and declares the routed
 * events raised around its use. The constructor resolves the ability record and its visual record,
 * turns the stored fire VFX offset and Euler rotation into engine types, and collects the effects
 * triggered on Activate. It also keeps the first air-launch movement effect for the ability.
 * Duration is the largest of four values: the fire pattern time, the beam time, the longest
 * activated effect and the launch air time. Each nested argument class carries the ability and the
 * player involved, and the deactivation event reuses the activation argument type.
 */
using System.Collections.Generic;
using System.Linq;
using Ixtarex.Engine;
using Game.Utils;
using Ixtarex.Util;

namespace TORBELIX.sim
{
    public class Ability
    {
        public DBGame.Ability.ID ID;
        public DBGame.Ability Details;
        public DBGame.AbilityVisual Visuals;
        public float Duration;
        public List<DBGame.Effect> ActivatedEffects;
        public DBGame.AirLaunchMovementEffect LaunchEffect;
        public Vector3 FireVfxOffset;
        public Quaternion FireVfxRotation;

        public Ability(DBGame.Ability.ID id, DBGame.Database db)
        {
            ID = id;
            Details = db.Get(id);
            Visuals = db.Get(Details.m_visuals);

            // Visuals
            DBGame.Vector fireVfxOffset = db.Get(Visuals.m_fireVfxOffset);
            FireVfxOffset = DatabaseUtils.ToVector(fireVfxOffset);

            DBGame.Vector fireVfxRotation = db.Get(Visuals.m_fireVfxRotationEulerDeg);
            // The database stores this rotation as Euler angles in degrees, so it is converted to
            // a quaternion once here rather than every time the VFX fires.
            FireVfxRotation = Quaternion.FromEulerDeg(DatabaseUtils.ToVector(fireVfxRotation));

            // Duration
            float firePatternDuration = db.Get(Details.m_firePattern).m_duration;
            float beamDuration = db.Get(Details.m_beam).m_duration;

            // Keeps only rows for this ability whose trigger is Activate, and resolves each row to
            // its effect record. The list is empty when no row matches.
            ActivatedEffects = db.m_abilityEffects
                .Where(effect => effect.m_ability == id && effect.m_effectTriggerEvent == DBGame.EffectTriggerEvents.Activate)
                .Select(effect => db.Get(effect.m_effect))
                .ToList();

            float maxEffectDuration = 0f;
            // Only the first matching air-launch effect is kept. LaunchEffect stays null when the
            // ability has none, and the air time then counts as 0.
            LaunchEffect = db.m_airLaunchMovementEffects.FirstOrDefault(launchEffect => launchEffect.m_ability == id);

            if (LaunchEffect != null)
            {
                maxEffectDuration = db.Get(LaunchEffect.m_airLaunchMovementConfig).m_airTime;
            }

            // Example: fire pattern 1.5, beam 0, activated effects 2 and 0.5, air time 3 gives
            // Duration 3. With no activated effects, MaxOrDefault supplies 0.
            Duration = GameMath.Max(firePatternDuration, beamDuration, ActivatedEffects.MaxOrDefault(effect => effect.m_duration, 0), maxEffectDuration);
        }

        #region Events

        /// <!-- AbilityEquipped -->
        /// <summary>
        /// Identifies the routed event AbilityEquipped.
        /// </summary>
        public static readonly RoutedEvent<EquippedEventArgs> EquippedEvent =
            new RoutedEvent<EquippedEventArgs>();

        public class EquippedEventArgs : RoutedEventArgs
        {
            public readonly Ability AbilityEquipped;
            public readonly Player ActivatingPlayer;

            public EquippedEventArgs(Ability ability, Player player)
            {
                AbilityEquipped = ability;
                ActivatingPlayer = player;
            }
        }
        /// <!-- AbilityEquipped -->

        /// <!-- AbilityCharging -->
        /// <summary>
        /// Identifies the routed event OnAbilityCharging.
        /// </summary>
        public static readonly RoutedEvent<ChargingEventArgs> ChargingEvent =
            new RoutedEvent<ChargingEventArgs>();

        public class ChargingEventArgs : RoutedEventArgs
        {
            public readonly Ability AbilityActivated;
            public readonly Player ActivatingPlayer;

            public ChargingEventArgs(Ability ability, Player player)
            {
                AbilityActivated = ability;
                ActivatingPlayer = player;
            }
        }
        /// <!-- AbilityCharging -->

        /// <!-- AbilityActivated -->
        /// <summary>
        /// Identifies the routed event AbilityActivated.
        /// </summary>
        public static readonly RoutedEvent<ActivatedEventArgs> ActivatedEvent =
            new RoutedEvent<ActivatedEventArgs>();

        /// <summary>
        /// DeactivatedEvent uses this same argument type, so its handlers also receive the ability
        /// and player through AbilityActivated and ActivatingPlayer.
        /// </summary>
        public class ActivatedEventArgs : RoutedEventArgs
        {
            public readonly Ability AbilityActivated;
            public readonly Player ActivatingPlayer;

            public ActivatedEventArgs(Ability ability, Player player)
            {
                AbilityActivated = ability;
                ActivatingPlayer = player;
            }
        }
        /// <!-- AbilityActivated -->

        /// <!-- AbilityDeactivated -->
        /// <summary>
        /// Identifies the routed event AbilityDeactivated.
        /// </summary>
        public static readonly RoutedEvent<ActivatedEventArgs> DeactivatedEvent =
            new RoutedEvent<ActivatedEventArgs>();
        /// <!-- AbilityDeactivated -->
        #endregion
    }
}
