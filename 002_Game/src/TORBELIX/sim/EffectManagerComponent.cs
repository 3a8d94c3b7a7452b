using System;
using System.Collections.Generic;
using System.Linq;

using Ixtarex.Engine;
using Ixtarex.Util;
using Ixtarex.Aspects;

using Game;
using Game.Components.Sim.Projectiles;
using DBGame;
using Projectile = Game.Components.Sim.Projectiles.Projectile;

namespace TORBELIX.sim
{
    [KeepInHeadlessMode(true)]
    [Component( "Character/Effect Manager", false )]
    public sealed class EffectManagerComponent : Component
    {
        // effect like enums
        public enum EffectGroupHandle : long
        {
            Null = 0
        }

        #region private
        private Time TickRate { get { return World.ConstantDeltaTime; } }

        private class Effect
        {
            public EffectTypes EffectType;
            public uint TicksRemaining;
            public float Amount;
            public bool IsPercentage;

            /// <summary>
            /// Converts a DB effect into per-tick form. Ticks are the duration divided by the tick
            /// length, rounded up, never below 1. Example: 0.5 s at 0.1 s per tick gives 5 ticks,
            /// and a 50 flat value becomes 10 per tick.
            /// </summary>
            public static Effect FromDB( DBGame.Effect effect, Time tickRate )
            {
                // The duration of an effect is stored in the DB as a float, which means that durations like 0.5 are perfectly legal.
                // We don't support Ticks that have fractional durations, and anything that falls below a full game Tick will be coerced
                // to a minimum of 1 Tick. We then calculate the stored value to apply each frame, based on the duration
                var ticksRemaining = Math.Max( 1, (uint)Math.Ceiling( effect.m_duration / tickRate.Seconds ) );
                // Amount is split evenly over the ticks, so a flat effect that expires adds up to
                // the DB value over its lifetime. A percentage Amount is divided the same way, so
                // it is a per-tick factor rather than the DB figure.
                return new Effect
                {
                    EffectType = effect.m_effectType,
                    TicksRemaining = ticksRemaining,
                    Amount = effect.m_modificationValue / ticksRemaining,
                    IsPercentage = effect.m_isPercentage
                };
            }
        }

        private class EffectGroup
        {
            public EffectGroupHandle Handle { get; private set; }

            public struct Modifier
            {
                /// <summary>
                /// Flat parts add and percent parts multiply, so Percent = 1 is the identity.
                /// Example: (5, 1.2) + (3, 0.5) gives (8, 0.6).
                /// </summary>
                public static Modifier operator +( Modifier lhs, Modifier rhs ) // to add modifier to another
                {
                    return new Modifier
                    {
                        FlatAmount = lhs.FlatAmount + rhs.FlatAmount, // to add flat amonut
                        Percent = lhs.Percent * rhs.Percent // to add percentage
                    };
                }

                public float FlatAmount;
                public float Percent;


                /// <summary>
                /// The defaults (0 flat, 1 percent) make a neutral modifier that leaves any base
                /// value unchanged.
                /// </summary>
                public Modifier( float flat = 0, float percent = 1 ) // constructor
                {
                    FlatAmount = flat;
                    Percent = percent;
                }
                /// <summary>
                /// The flat amount is added before the percent multiplies. Example: base 10, flat
                /// 5, percent 2 gives 30, not 25.
                /// </summary>
                public float Calculate( float baseValue = 0 ) // apply percent multiply result of the base value plus the flat amount (no percent(multiply by one) no base increase(zero) so baseValue remind unchanged)
                {
                    return ( baseValue + FlatAmount ) * Percent;
                }
                /// <summary>
                /// Restores the neutral state. Percent must go back to 1, not 0, or every stat
                /// would become zero.
                /// </summary>
                public void Reset() // clear the modifier 
                {
                    FlatAmount = 0;
                    Percent = 1;
                }
            }
            public Modifier[] Modifiers { get; private set; }

            private Effect[][] effects;

            public bool EffectsDoExpire { get; private set; }

            private bool hasExpired;
            public bool HasExpired { get { return hasExpired; } }

            /// <summary>
            /// Indexes arrays by the EffectTypes value. This relies on the enum values running
            /// 0..N-1 with no gaps, or the index goes out of range.
            /// </summary>
            public EffectGroup( EffectGroupHandle handle, IEnumerable<Effect> newEffects, bool effectsDoExpire )
            {
                Handle = handle;
                EffectsDoExpire = effectsDoExpire;
                hasExpired = false;

                int numItems = Enum.GetValues( typeof( EffectTypes ) ).Length; // initialise how many effect types
                effects = new Effect[numItems][]; // initialise effect 
                Modifiers = new Modifier[numItems]; // initialise effects multiplier

                // loops trough all effects
                foreach (var group in newEffects.GroupBy( ef => ef.EffectType )) // organise effect by type, store the same type together.
                {
                    // Effect types that are absent keep a null slot in the array. Those slots are
                    // checked below rather than filled.
                    int index = (int)group.Key; // access the index by the effect type
                    effects[index] = group.ToArray(); // store same types effect together

                }

            
                // This builds the modifiers right away, so the group has valid values before its
                // first Update. For groups that never expire, these values are never recomputed.
                for (int i = 0; i < effects.Length; ++i) // loops all effect types regardless of existence or not
                {
                    float flat = 0; // initialise modifiers
                    float percent = 1;

                    if (effects[i] != null) // if we do have effects of the current type
                    {
                        foreach (var effect in effects[i])
                        {
                            if (effect.IsPercentage) // if the effect modifier is a percentage
                            {
                                percent *= effect.Amount; // increase percent bonus
                            }
                            else
                            {
                                flat += effect.Amount; // hold flat bonus amount
                            }
                        }
                    }
                    Modifiers[i].FlatAmount = flat; // set the modifier for this effect type
                    Modifiers[i].Percent = percent;
                }
            }

            public float Calculate( EffectTypes effectType, float baseValue ) // apply percentage(multiply) result of base value plus the flat modifier (flat number added to the base value)
            {
                var modifier = Modifiers[(int)effectType];
                baseValue += modifier.FlatAmount;
                baseValue *= modifier.Percent;

                return baseValue;
            }

            /// <summary>
            /// Expiring groups rebuild their modifiers each call from only the effects that still
            /// have ticks left, and count each of those down by one. The group is marked expired on
            /// the first call that finds no effect with ticks left. Non-expiring groups return
            /// early and keep the values set in the constructor.
            /// </summary>
            public void Update() // recalculate the change after a tick(what is left to apply after a tick)
            {
                if (!EffectsDoExpire || hasExpired) // if the effect lasts forever, or already expired 
                    return;

                // Assumes expiry until some effect with ticks left clears the flag. A group
                // created with no effects therefore expires on its first update.
                hasExpired = true;
                for (int i = 0; i < effects.Length; ++i) // loops over effect types
                {
                    float flat = 0;
                    float percent = 1;

                    if (effects[i] != null)
                    {
                        foreach (var effect in effects[i])
                        {
                            if (effect.TicksRemaining > 0) // if the effect isnt complete
                            {
                                // Calculate the effect we would normally apply this tick
                                if (effect.IsPercentage) // got percentage? multiply percent bunus
                                    percent *= effect.Amount;
                                else // add the flat at the already calculate flat
                                    flat += effect.Amount;

                                // Signal alive effect
                                hasExpired = false;

                                // Decrement the Tick timer
                                --effect.TicksRemaining;
                            }
                        }
                    }

                    // Store the new Modifiers after expiring this *next* tick
                    Modifiers[i].FlatAmount = flat;
                    Modifiers[i].Percent = percent;
                }
            }
        }

        /// <summary>
        /// The Player found on the same GameObject in OnCreate. Tick updates and damage tracking
        /// read it without a null check.
        /// </summary>
        private Player owner;
        private Dictionary<EffectGroupHandle, EffectGroup> effects; // stored the effect group

        // managing different effects
        private EffectGroupHandle lobbyPassiveEffects = EffectGroupHandle.Null;
        private EffectGroupHandle trucePassiveEffects = EffectGroupHandle.Null;
        private EffectGroupHandle weaponPassiveEffects = EffectGroupHandle.Null;
        private EffectGroupHandle abilityPassiveEffects = EffectGroupHandle.Null;
        /// <summary>
        /// Keyed by ability instance. Only the first group per ability is recorded, so a
        /// reactivation before deactivation leaves the extra group to run out on its own.
        /// </summary>
        private Dictionary<Ability, EffectGroup> activeAbilityEffects = new Dictionary<Ability, EffectGroup>( 4 );
        private EffectGroupHandle orbHealthLevelEffects = EffectGroupHandle.Null;
        private EffectGroupHandle orbDamageLevelEffects = EffectGroupHandle.Null;
        private EffectGroupHandle orbAgilityLevelEffects = EffectGroupHandle.Null;
        private EffectGroup.Modifier[] modifiers;
        private int numEffectTypes;

        /// <summary>
        /// The last handle issued. Handles start at 1, so they never equal Null (0), and they are
        /// not reused after RemoveAllEffects.
        /// </summary>
        private EffectGroupHandle effectGroupHandleCount = 0;
        /// <summary>
        /// Drops every group, including all the tracked passive sources, and keeps only the base
        /// stat groups. The tracked handles still point at groups that no longer exist, and
        /// removing a missing key does nothing.
        /// </summary>
        public void RemoveAllEffects()
        {
            // Apply default values
            Database db = World.GetDatabaseGame(); // get the DB
            SetEffectsWithDefaultValues( db );
        }
        /// <summary>
        /// Expired handles are gathered here during the tick loop. A Dictionary cannot be changed
        /// while it is being enumerated.
        /// </summary>
        private List<EffectGroupHandle> effectsToRemove = new List<EffectGroupHandle>();

        /// <summary>
        /// Replaces the whole group table. The base max health and the three line-of-sight ranges
        /// become permanent flat effects, and other modifiers stack on top of them.
        /// </summary>
        private void SetEffectsWithDefaultValues( Database db )
        {
            effects = new Dictionary<EffectGroupHandle, EffectGroup>();  // initialise the items
            CreateEffectGroup( new Effect[]{
                new Effect {
                    EffectType = EffectTypes.MaxHealth,
                    Amount = db.m_globalPlayerConfigs.m_baseMaxHealth,
                    IsPercentage = false
                }
            }, false );
            CreateEffectGroup( new Effect[]{
                new Effect {
                    EffectType = EffectTypes.VisionRange,
                    Amount = db.m_globalLineOfSightSettings.m_maxDistance,
                    IsPercentage = false
                }
            }, false );
            CreateEffectGroup( new Effect[]{
                new Effect {
                    EffectType = EffectTypes.HiddenRange,
                    Amount = db.m_globalLineOfSightSettings.m_maxDistance,
                    IsPercentage = false
                }
            }, false );
            CreateEffectGroup( new Effect[]{
                new Effect {
                    EffectType = EffectTypes.AggroRange,
                    Amount = db.m_globalLineOfSightSettings.m_maxDistance,
                    IsPercentage = false
                }
            }, false );
        }

        private GameplaySessionComponent gameSession;
        #endregion

        #region public


        #region StatEffects

        public interface IStatEffect
        {
            float FlatModifier { get; }
            float PercentModifier { get; }
            float Calculate( float baseValue );
        }

        public struct StatChangedArgs
        {
            public IStatEffect StatEffect;
            public EffectManagerComponent EffectManager;
        }

        #endregion

        #endregion

        /// <summary>
        /// The lobby removal handler is also subscribed in OnCreate, so it can run twice. That is
        /// harmless because removing a missing handle does nothing.
        /// </summary>
        public override void OnStart()
        {
            base.OnStart();

            gameSession = World.GetGlobalComponent<GameplaySessionComponent>();
            gameSession.OnSessionStarted += RemoveLobbyEffects;
        }

        #region Passive effects
        // handle passive effect
        public static IEnumerable<DBGame.Effect> GetPassiveEffectsForUI( Database db, OrbHealthLevel.ID healthLevel ) // get passive effect data
        {
            foreach (var effect in db.m_orbHealthEffects) // compare orb and level and passive effect
            {
                if (effect.m_orbHealthLevel == healthLevel && effect.m_effectTriggerEvent == EffectTriggerEvents.OrbLevelPassiveA)
                {
                    yield return db.Get( effect.m_effect );
                    // returns the DB effect where orb and level and effect type macthes
                }

            }
        }
        /// <summary>
        /// Only the OrbsThreeEquipped rows are returned, while the level-up handler also applies
        /// OrbsTriple rows.
        /// </summary>
        public static IEnumerable<DBGame.Effect> GetPassiveEffectsForUI( Database db, OrbDamageLevel.ID damageLevel ) // get same data (damage level)
        {
            foreach (var effect in db.m_orbDamageEffects)
            {
                if (effect.m_orbDamageLevel == damageLevel && effect.m_effectTriggerEvent == EffectTriggerEvents.OrbsThreeEquipped)
                {
                    yield return db.Get( effect.m_effect );
                }

            }
        }
        /// <summary>
        /// Only the OrbLevelPassiveC rows are returned, while the level-up handler also applies
        /// OrbLevelPassiveD rows.
        /// </summary>
        public static IEnumerable<DBGame.Effect> GetPassiveEffectsForUI( Database db, OrbAgilityLevel.ID agilityLevel ) // get same data(agility level)
        {
            foreach (var effect in db.m_orbAgilityEffects)
            {
                if (effect.m_orbAgilityLevel == agilityLevel && effect.m_effectTriggerEvent == EffectTriggerEvents.OrbLevelPassiveC)
                {
                    yield return db.Get( effect.m_effect );
                }

            }
        }

        #endregion Passive effects

        /// <summary>
        /// Uses the totals from the last tick, so groups added since then have no effect until the
        /// next OnConstantUpdate.
        /// </summary>
        public float Calculate( EffectTypes effectType, float baseValue ) // just to call the specific modifier section with user base value
        {
            return modifiers[(int)effectType].Calculate( baseValue );
        }


        #region internal
        /// <summary>
        /// Rebuilds every stat from scratch each tick. Owner values are overwritten, not adjusted,
        /// so nothing outside this component keeps a change to these stats.
        /// </summary>
        public override void OnConstantUpdate()
        {
            base.OnConstantUpdate();

            for (int i = 0; i < numEffectTypes; ++i)
            {
                // Reset all the modifiers  each tick start off at 0 
                modifiers[i].Reset();
            }

            //Do all the effects
            foreach (var element in effects) // get effect item
            {
                var group = element.Value; 
                group.Update(); // recalculate the effect

                // Expired groups add nothing on their final tick. The last tick of an expiring
                // effect is therefore applied by the Update before it.
                if (group.HasExpired) // if the effect of a group expired, only a item with expire flag can alter effect and expire
                    effectsToRemove.Add( group.Handle );
                else
                {
                    // Combines the groups with Modifier +, so flats add and percents multiply
                    // across groups.
                    for (int effect = 0; effect < numEffectTypes; ++effect)
                        modifiers[effect] += group.Modifiers[effect];
                }
            }

            //Clean up expired effects
            foreach (var id in effectsToRemove)
                effects.Remove( id );
            effectsToRemove.Clear();

            // accessing and putting in a custom calculated value , manipulating section just n changing the value with another variable we have created
            owner.MaxHealth = modifiers[(int)EffectTypes.MaxHealth].Calculate();

            // post damage update
            var healthDifference = -modifiers[(int)EffectTypes.Damage].Calculate( 0f );
            owner.ApplyDamage( healthDifference, source: null );
            

            owner.MovementSpeed = modifiers[(int)EffectTypes.MovementSpeed].Calculate();
            owner.VisionRange = modifiers[(int)EffectTypes.VisionRange].Calculate();
            owner.HiddenRange = modifiers[(int)EffectTypes.HiddenRange].Calculate();
            owner.AggroRange = modifiers[(int)EffectTypes.AggroRange].Calculate();
            // The result is floored before the uint cast. A negative total has no defined uint
            // value here.
            owner.JumpChargeCapacity = (uint)Math.Floor( modifiers[(int)EffectTypes.JumpShot].Calculate() );

            // The movement parts are exposed separately so other code can apply them to its own
            // base values.
            var movModifier = modifiers[(int)EffectTypes.MovementSpeed];
            owner.MovementModifierFlat = movModifier.FlatAmount;
            owner.MovementModifierPercent = movModifier.Percent;

        }

        /// <summary>
        /// Adds a group and returns it. Any caller that needs to replace the group later must keep
        /// its handle.
        /// </summary>
        private EffectGroup CreateEffectGroup(IEnumerable<Effect> newEffects, bool effectsDoExpire)
        {
            //Generate a handle for this group of effects
            var handle = (EffectGroupHandle)((long)effectGroupHandleCount + 1);
            effectGroupHandleCount = handle;

            //Create a group container for them, and store it
            var group = new EffectGroup( handle, newEffects, effectsDoExpire );
            // Add throws on a duplicate key. This cannot happen because handles only increase.
            effects.Add( group.Handle, group );

            return group;
        }

        #endregion internal

        /// <summary>
        /// Adds a set of effects to be applied to the owner. Important: the new Effects will be CACHED, so subsequent changes to the DB will not be picked up by them.
        /// </summary>
        /// <param name="effectIds"></param>
        /// <returns>A Handle which can be used to remove the effects in the future</returns>
        public EffectGroupHandle AddEffectGroup( IEnumerable<DBGame.Effect.ID> effectIds, bool doesExpire )
        {
            Database db = World.GetDatabaseGame();
            // The Select is deferred, but the EffectGroup constructor enumerates it once. The
            // effects are built at this call, which matches the caching note above.
            var newEffects = effectIds.Select( x => Effect.FromDB( db.Get( x ), TickRate ) );
            return CreateEffectGroup( newEffects, doesExpire ).Handle;
        }
        /// <summary>
        /// Returns false for Null, for unknown handles and for groups that have already expired.
        /// </summary>
        public bool RemoveEffectGroup(EffectGroupHandle handle)
        {
            return effects.Remove( handle );
        }
        #region onCreate
        // VITAL , hook up game play events (player event listeners)
        protected override void OnCreate()
        {
            base.OnCreate();
            Database db = World.GetDatabaseGame();
            // The effect type count must be set before SetEffectsWithDefaultValues, because each
            // group sizes its arrays from it.
            numEffectTypes = Enum.GetValues( typeof( EffectTypes ) ).Length;
            modifiers = new EffectGroup.Modifier[numEffectTypes];
            // initialise the effect mnagement system
            SetEffectsWithDefaultValues( db );
            // The owner must be found before the handlers below can compare against it.
            owner = GameObject.GetComponent<Player>();

            GameObject.AddHandler<Weapon.CollectedEventArgs>( Weapon.CollectedEvent, WeaponCollectedHandler ); // adding event handling to this component class
            GameObject.AddHandler<Ability.ActivatedEventArgs>( Ability.ActivatedEvent, AbilityActivatedHandler ); // self trigger method
            GameObject.AddHandler<Ability.ActivatedEventArgs>( Ability.DeactivatedEvent, AbilityDeactivatedHandler );
            GameObject.AddHandler<Ability.EquippedEventArgs>( Ability.EquippedEvent, AbilityEquippedEvent );
            GameObject.AddHandler<Projectile.HitEventArgs>( Projectile.HitEvent, ProjectileHitHandler );
            GameObject.AddHandler<Projectile.AoeHitEventArgs>( Projectile.AoeHitEvent, AoeHitHandler );

            owner.OnHealthOrbLevelUp += PlayerHealthLevelUpEvent;
            owner.OnDamageOrbLevelUp += PlayerDamageLevelUpEvent;
            owner.OnAgilityOrbLevelUp += PlayerAgilityLevelUpEvent;
            owner.OnTruceModeChanged += PlayerTruceModeChangedEvent;

            // Initialise lobby passive effects
            var newEffects = new List<Effect>();
            foreach (var lobbyEffect in db.m_lobbyEffects)
            {
                newEffects.Add( Effect.FromDB( db.Get( lobbyEffect.m_effect ), TickRate ) );
            }
            // Lobby effects are permanent until RemoveLobbyEffects runs when the session starts.
            lobbyPassiveEffects = CreateEffectGroup( newEffects, false ).Handle;
            var gameSession = World.GetGlobalComponent<GameplaySessionComponent>();
            gameSession.OnSessionStarted += RemoveLobbyEffects;
            gameSession.OnSessionFinished += OnGameEndEffects;
        }

        /// <summary>
        /// Of the handlers added in OnCreate, only this set is removed here.
        /// </summary>
        protected override void OnDestroy()
        {
            base.OnDestroy();
            // destroy the event listener
            GameObject.RemoveHandler<Weapon.CollectedEventArgs>( Weapon.CollectedEvent, WeaponCollectedHandler );
            GameObject.RemoveHandler<Ability.ActivatedEventArgs>( Ability.ActivatedEvent, AbilityActivatedHandler );
            GameObject.RemoveHandler<Ability.EquippedEventArgs>( Ability.EquippedEvent, AbilityEquippedEvent );
            GameObject.RemoveHandler<Projectile.HitEventArgs>( Projectile.HitEvent, ProjectileHitHandler );
            GameObject.RemoveHandler<Projectile.AoeHitEventArgs>( Projectile.AoeHitEvent, AoeHitHandler );

            // dis hook
            owner.OnHealthOrbLevelUp -= PlayerHealthLevelUpEvent;
            owner.OnDamageOrbLevelUp -= PlayerDamageLevelUpEvent;
            owner.OnAgilityOrbLevelUp -= PlayerAgilityLevelUpEvent;

            var gameSession = World.GetGlobalComponent<GameplaySessionComponent>();
            if (gameSession != null)
            {
                gameSession.OnSessionStarted -= RemoveLobbyEffects;
                gameSession.OnSessionFinished -= OnGameEndEffects;
            }
        }

        #endregion
        // Event Dispatchers

        // triggered when weapon is picked up 
        private void WeaponCollectedHandler( IRoutedEventNode sender, Weapon.CollectedEventArgs e )
        {
            if (e.WeaponCollected == null)
                return;
            else if (e.CollectingPlayer == owner)
            { // apply buffs when collecting weapons

                Database db = World.GetDatabaseGame();  // instance of DB
                DBGame.Weapon.ID id = e.WeaponCollected.WeaponID; // weapon id
                WeaponDetail.ID detailID = e.WeaponCollected.WeaponDetailID; // weapon detail id


                // Replaces any previous weapon group, so only the last collected weapon's passives
                // apply. Collecting the null weapon just clears them.
                effects.Remove( weaponPassiveEffects );
                weaponPassiveEffects = EffectGroupHandle.Null;
                // The group combines effects matched by the weapon detail with effects matched by
                // the weapon ID.
                if (e.WeaponCollected.WeaponID != db.m_globalNullEntries.m_weaponNull) //null to refer to DB
                {
                    var newEffects = new List<Effect>();
                    foreach (var effect in db.m_weaponDetailPassiveEffects)
                    {
                        if (effect.m_weaponDetail == detailID)
                        {
                            newEffects.Add( Effect.FromDB( db.Get( effect.m_effect ), TickRate ) );
                        }
                    }
                    foreach (var effect in db.m_weaponPassiveEffects)
                    {
                        if (effect.m_weapon == id)
                        {
                            newEffects.Add( Effect.FromDB( db.Get( effect.m_effect ), TickRate ) );
                        }
                    }

                    weaponPassiveEffects = CreateEffectGroup( newEffects, false ).Handle;
                }
            }
        }

        // Effect Processing
        // triggered when health orb level up (respective passive effect)
        private void PlayerHealthLevelUpEvent( Player player, OrbHealthLevel.ID healthLevel )
        {
            // The handle is never reset to Null here, but a new group replaces it below. The
            // OrbLevelBaseA group has no handle kept, so it runs until it expires.
            effects.Remove( orbHealthLevelEffects ); // stackable effect created when the new level is collected

            Database db = World.GetDatabaseGame(); //  get the DB instance
            var passiveEffects = new List<Effect>();
            var expireEffects = new List<Effect>();


            foreach (var effect in db.m_orbHealthEffects)
            {
                if (effect.m_orbHealthLevel == healthLevel) // condition per health orb level
                {
                    if (effect.m_effectTriggerEvent == EffectTriggerEvents.OrbLevelPassiveA)
                    {
                        var efct = db.Get( effect.m_effect );
                        passiveEffects.Add( Effect.FromDB( efct, TickRate ) );
                    }

                    else if (effect.m_effectTriggerEvent == EffectTriggerEvents.OrbLevelBaseA)
                    {
                        var efct = db.Get( effect.m_effect );
                        expireEffects.Add( Effect.FromDB( efct, TickRate ) );
                    }
                }

            }

            orbHealthLevelEffects = CreateEffectGroup( passiveEffects, false ).Handle; // return passive effect properties
            CreateEffectGroup( expireEffects, true ); // return base effet properties

        }
        // triggered when an ability is equipped
        private void AbilityEquippedEvent( IRoutedEventNode sender, Ability.EquippedEventArgs e )
        {
            Ability ability = e.AbilityEquipped;
            if (ability == null)// make sure there is an ability
                return;
            // Replaces the previous ability's passives. Equipping the null ability only clears
            // them.
            if (e.ActivatingPlayer == owner) // match to the owner
            {
                effects.Remove( abilityPassiveEffects ); // remove current effect
                abilityPassiveEffects = EffectGroupHandle.Null; // holder for the current value
                Database db = World.GetDatabaseGame(); // instance of the DB

                var effectsToCreate = new List<Effect>();
                if (ability.ID != db.m_globalNullEntries.m_abilityNull) // skip null abilities because there is nothing to create here
                {
                    foreach (var effect in db.m_abilityPassiveEffects)
                    {
                        if (effect.m_ability == ability.ID) // refer back to DB for the ids
                        {
                            effectsToCreate.Add( Effect.FromDB( db.Get( effect.m_effect ), TickRate ) ); // add the new effect to the current instance of the class
                        }
                    }
                    abilityPassiveEffects = CreateEffectGroup( effectsToCreate, false ).Handle; // stacked effect
                }
            }
        }

        // triggered when damage orb leveled up
        private void PlayerDamageLevelUpEvent( Player player, OrbDamageLevel.ID damageLevel )
        {
            effects.Remove( orbDamageLevelEffects );
            orbDamageLevelEffects = EffectGroupHandle.Null;

            var effectsToCreate = new List<Effect>();
            var db = World.GetDatabaseGame(); 
            foreach (var effect in db.m_orbDamageEffects)
            {
                // OrbsThreeEquipped and OrbsTriple rows both count as damage-level passives.
                if (effect.m_orbDamageLevel == damageLevel && ( // triple orbs 
                    effect.m_effectTriggerEvent == EffectTriggerEvents.OrbsThreeEquipped ||
                    effect.m_effectTriggerEvent == EffectTriggerEvents.OrbsTriple )) // condition
                {
                    var efct = db.Get( effect.m_effect );
                    effectsToCreate.Add( Effect.FromDB( efct, TickRate ) );
                }
            }
            orbDamageLevelEffects = CreateEffectGroup( effectsToCreate, false ).Handle;

        }
        // triggered when agility orb leveled up
        private void PlayerAgilityLevelUpEvent( Player player, OrbAgilityLevel.ID agilityLevel )
        {
            effects.Remove( orbAgilityLevelEffects );
            orbAgilityLevelEffects = EffectGroupHandle.Null;

            var effectsToCreate = new List<Effect>();
            var db = World.GetDatabaseGame();
            foreach (var effect in db.m_orbAgilityEffects)
            {
                if (effect.m_orbAgilityLevel == agilityLevel && (
                    effect.m_effectTriggerEvent == EffectTriggerEvents.OrbLevelPassiveC ||
                    effect.m_effectTriggerEvent == EffectTriggerEvents.OrbLevelPassiveD ) )
                {
                    var efct = db.Get( effect.m_effect );
                    effectsToCreate.Add( Effect.FromDB( efct, TickRate ) );
                }

            }
            orbAgilityLevelEffects = CreateEffectGroup( effectsToCreate, false ).Handle;
        }

        // triggered when player truce mode changes
        private void PlayerTruceModeChangedEvent( bool active ) // effect added when truce is the on state
        {
            if (active) // is the change active
            {
                // Guards against stacking when the state turns active twice in a row.
                if (trucePassiveEffects == EffectGroupHandle.Null) // there is no active truce effect
                {
                    var newEffects = new List<Effect>();
                    var db = World.GetDatabaseGame();
                    foreach ( var truceEffect in db.m_truceEffects )
                    {
                        newEffects.Add( Effect.FromDB( db.Get( truceEffect.m_effect ), TickRate ) );
                    }
                    trucePassiveEffects = CreateEffectGroup( newEffects, false ).Handle;
                }
            }
            else
            {
                if (trucePassiveEffects != EffectGroupHandle.Null) // if there is a current effect
                {
                    effects.Remove( trucePassiveEffects );
                    trucePassiveEffects = EffectGroupHandle.Null;
                }
            }
        }
        // triggered when an ability is activated
        private void AbilityActivatedHandler( IRoutedEventNode sender, Ability.ActivatedEventArgs e )
        {
            Ability activatedAbility = e.AbilityActivated;
            Database db = World.GetDatabaseGame();
            if (activatedAbility == null || activatedAbility.ID == db.m_globalNullEntries.m_abilityNull)
                return; // ignore lack of active abilities

            if (e.ActivatingPlayer == owner)
            {
                var effectsToCreate = new List<Effect>();
                foreach (var effect in activatedAbility.ActivatedEffects)
                {
                    effectsToCreate.Add( Effect.FromDB( effect, TickRate ) );
                }
                // The group is created even when the ability is already tracked. It then runs only
                // until its ticks run out.
                var newEffect = CreateEffectGroup( effectsToCreate, true );
                if (!activeAbilityEffects.ContainsKey( e.AbilityActivated )) // if the ability doesnt exist
                    activeAbilityEffects.Add( e.AbilityActivated, newEffect ); // create the ability effect for the active ability
            }
        }

        // trigger when ability get deactivated (reverse the ability added )
        private void AbilityDeactivatedHandler( IRoutedEventNode sender, Ability.ActivatedEventArgs e )
        {
            Ability activatedAbility = e.AbilityActivated;
            Database db = World.GetDatabaseGame();
            if (activatedAbility == null || activatedAbility.ID == db.m_globalNullEntries.m_abilityNull)
                return; // ignore lack of active abilities

            if (e.ActivatingPlayer == owner)
            {
                EffectGroup effect;
                // If the activation group has already expired, removing its handle does nothing,
                // and the map entry is still cleared.
                if (activeAbilityEffects.TryGetValue( e.AbilityActivated, out effect )) // if the effect was used
                {
                    activeAbilityEffects.Remove( e.AbilityActivated ); // remove from the sim
                    effects.Remove( effect.Handle ); // reverse the current effects
                }
                
            }
        }

        // trigered when a projectile hits
        private void ProjectileHitHandler( IRoutedEventNode sender, Projectile.HitEventArgs e )
        {
            if (e.HitTarget == owner) // if the target is player
            {
                Database db = World.GetDatabaseGame();
                var effectsToCreate = new List<Effect>();
                foreach (var effect in db.m_projectileEffects)
                {
                    if (effect.m_effectTriggerEvent == EffectTriggerEvents.ProjectileHitOtherPlayer && effect.m_projectile == e.ProjectileID) // check if the event matches (projectile hit)
                    {
                        effectsToCreate.Add( Effect.FromDB( db.Get( effect.m_effect ), TickRate ) );
                    }
                }
                // Each hit adds its own expiring group, so repeated hits stack. An empty list
                // makes a group that expires on the next tick.
                CreateEffectGroup( effectsToCreate, true );
            }
        }
        // triggered when player is hit by aoe
        private void AoeHitHandler( IRoutedEventNode sender, Projectile.AoeHitEventArgs e )
        {
            if (e.HitTarget == owner)
            {
                Database db = World.GetDatabaseGame();
                var effectsToCreate = new List<Effect>();
                foreach (var effect in db.m_aoeEffects)
                {
                    if (effect.m_aoe == e.AoeID && effect.m_effectTriggerEvent == EffectTriggerEvents.AoeHitPlayer) // aoe id and aoe triggers on contact
                    {
                        effectsToCreate.Add( Effect.FromDB( db.Get( effect.m_effect ), TickRate ) );
                    }
                }
                CreateEffectGroup( effectsToCreate, true ); // effects expire
            }
        }




        // remove lobby effect
        private void RemoveLobbyEffects()
        {
            effects.Remove( lobbyPassiveEffects );
            lobbyPassiveEffects = EffectGroupHandle.Null;
        }

        // apply disable effect at the end of the game
        void OnGameEndEffects()
        {

            // All effects are cleared first, so the block is applied on top of the base stats
            // only.
            RemoveAllEffects();
            // A percent of 0 multiplies incoming damage to zero in ApplyDamage. The blocking group
            // never expires, so it lasts until something else rebuilds the effects.
            Effect blockDamage = new Effect {
                EffectType = EffectTypes.DamageInput,
                IsPercentage = true,
                Amount = 0
            };
            // block incoming damage from now on
            var blockDamageGroup = CreateEffectGroup( new Effect[]{ blockDamage }, effectsDoExpire: false );
        }

        /// <summary>
        /// Scales damage first by the instigator's outgoing modifiers and then by the victim's
        /// incoming ones. Both can be absent. Tracking events read instigator.owner, so a null
        /// instigator there would throw.
        /// </summary>
        public static void ApplyDamage( EffectManagerComponent instigator, ITarget victim, float damage, float interruptLevel, DamageSource? source )
        {
            EffectManagerComponent victimEffectManager = victim.GameObject.GetComponent<EffectManagerComponent>();
            Player victimPlayer = victim as Player;

            // First check our instigator to see how they should modify the damage going out
            if (damage > 0) // cant have negative damage modifier influence
            {
                if (instigator != null)
                    damage = instigator.Calculate( EffectTypes.DamageOutput, damage );

                if (victimEffectManager != null)
                    damage = victimEffectManager.Calculate( EffectTypes.DamageInput, damage );
            }

            // Set once the damage is applied, before the tracking events are raised.
            var died = false;
            if (victim.IsAlive)
            {
                victim.ApplyDamage( damage, source );
                died = !victim.IsAlive;

                // Only player victims with a known source are interrupted and tracked.
                if (victimPlayer != null && source.HasValue)  // interupt and show kill feed(based on source of damage)
                {
                    victimPlayer.Interrupt( interruptLevel );

                    // We need to track weapon and ability damage separately.
                    if (source.HasValue && source.Value.SpecialDamageCause == DamageSource.SpecialDamageCauses.WeaponAbility)
                    {
                        // Weapon Ability hit
                        victimPlayer.RaiseEvent<GameTrackingComponent.WeaponShootEventArgs>( GameTrackingComponent.WeaponAbilityHit,
                            new GameTrackingComponent.WeaponShootEventArgs ( instigator.owner, victimPlayer, source.Value.WeaponID, (int)damage, died ) );
                    }
                    else if (source.HasValue && source.Value.SpecialDamageCause == DamageSource.SpecialDamageCauses.RingOfDeath)
                    {
                        victimPlayer.RaiseEvent( GameTrackingComponent.RingOfDeathDamageEvent, new GameTrackingComponent.RingOfDeathDamageArgs( victimPlayer, (int)damage ) );
                    }
                    else
                    {
                        victimPlayer.RaiseEvent( GameTrackingComponent.ProjectileHit, // hit damage 
                            new GameTrackingComponent.WeaponShootEventArgs( instigator.owner, victimPlayer, source.Value.WeaponID, (int)damage, died ) );
                    }
                }

                // Read again after the events are sent.
                died = !victim.IsAlive;// die
            }
        }
    }
}
