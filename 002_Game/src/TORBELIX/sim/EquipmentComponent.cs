/*
 * Runs one player's three ability slots (weapon, equipment and consumable) and the weapon's
 * automatic fire. The equipped IDs, consumable charges, charge start time and aim vector are
 * synced properties, and changing an equipped ID rebuilds that slot. ConstantUpdateOnAlive steps
 * each slot's AbilityInfo every tick through Ready, Aiming, Charging, Firing and Cooldown.
 * AutoAttack fires the weapon's own pattern at a target within attack range. Input comes in
 * through the Show/Update/Use methods on the authority, and activation goes through the
 * ClientActivateAbility remote call into ServerActivateAbility, while SetAbilityState keeps the
 * HUD button, the drone and the aim in step with each state change. The Calculate methods turn the
 * 2D aim into a world point or rotation, and firing, the fire node and the aim indicator all use
 * it. Replaced items, and on death all items, can be spawned as pickups around the player, and
 * death also removes the component.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Game;
using Game.Components;
using Game.Components.Online;
using Game.Components.Sim;
using Ixtarex.Components.Utils;
using TORBELIX.sim.Interactables;
using TORBELIX.utils;
using UserInterface;
using UserInterface.BridgeTypes;
using MessageData = UserInterface.BridgeTypes.MessageData;
using Component = Ixtarex.Engine.Component;
using Tordenix = TORBELIX.sim;
using DBGame;
using NotificationType = DBGame.NotificationType;
using ItemType = DBGame.ItemType;
using Game.Components.Sim.HudIndicators;
using Ixtarex.Engine;
using Ixtarex.Engine.Math;
using Ixtarex.Util;
using SharedComponents.UserInterface;

namespace TORBELIX.sim
{
    /// <summary>
    /// Lives on the same object as Player and EffectManagerComponent, which OnCreate fetches, and
    /// removes itself from that object when the player dies.
    /// </summary>
    public class EquipmentComponent : Component
    {
        /// <summary>
        /// The resources of one activation while its slot is Firing: the fire pattern that
        /// FireBehaviour drives each tick (null when the ability has none), the spawned fire VFX,
        /// and the beam if there is one. ResetAbilityFiringState destroys them.
        /// </summary>
        private struct AbilityFiringState
        {
            public FirePatternBehaviour Behaviour;
            public List<GameObject> FireVfx;
            public BeamComponent CurrentBeam;
        }

        /// <summary>
        /// SwitchEquippedWeapon, which rebuilds the whole weapon slot, runs only when NotifySet
        /// returns true for the new ID.
        /// </summary>
        [SyncReliable(false, -1, SyncAttribute.DirtyAttributeMode.Reliably)]
        public DBGame.Weapon.ID EquippedWeaponID
        {
            get => equippedWeaponID;
            set
            {
                if (NotifySet(ref equippedWeaponID, value))
                    SwitchEquippedWeapon();
            }
        }

        /// <summary>
        /// SwitchEquippedEquipment runs only when NotifySet returns true, and it rebuilds the
        /// equipment slot from equippedEquipmentID.
        /// </summary>
        [SyncReliable(false, -1, SyncAttribute.DirtyAttributeMode.Reliably)]
        public DBGame.EquipmentItem.ID EquippedEquipmentID
        {
            get => equippedEquipmentID;
            set
            {
                if (NotifySet(ref equippedEquipmentID, value))
                    SwitchEquippedEquipment();
            }
        }

        [SyncReliable(false, -1, SyncAttribute.DirtyAttributeMode.Reliably)]
        public DBGame.Consumable.ID EquippedConsumableID
        {
            get => equippedConsumableID;
            set
            {
                // The old ID is read before NotifySet overwrites the field, so
                // SwitchEquippedConsumable can hand both IDs to OnPlayerConsumableChanged.
                DBGame.Consumable.ID oldCID = equippedConsumableID;
                if (NotifySet(ref equippedConsumableID, value))
                    SwitchEquippedConsumable(oldCID, value);
            }
        }

        /// <summary>
        /// Has no field of its own and is stored in consumableAbility.Charges, so the decrement in
        /// FireAbility is what this getter reads. The getter gives 0 before OnCreate has built the
        /// slot. The setter pushes the new count to the HUD only for the local player.
        /// </summary>
        [SyncReliable(false, -1, SyncAttribute.DirtyAttributeMode.Reliably)]
        public uint ConsumableCharges
        {
            get => consumableAbility?.Charges ?? 0;
            set
            {
                if (NotifySet(ref consumableAbility.Charges, value))
                {
                    if (player.IsLocalPlayer)
                    {
                        hudUIBridge?.SetConsumableButtonQuantity((int) value);
                    }
                }
            }
        }

        [SyncReliable(false, -1, SyncAttribute.DirtyAttributeMode.Reliably)]
        public Time AbilityChargeStartTime
        {
            get => chargingState.StartTime;
            private set
            {
                var oldStart = chargingState.StartTime;
                var changed = NotifySet(ref chargingState.StartTime, value);
                if (chargingState.AbilityInfo != null && changed)
                {
                    // Rescales the HUD charge bar when the start time moves during a charge. The
                    // time left under the new start is divided by the fraction that was left under
                    // the old start. Example: charging time 2 s, old start 0.5 s ago, new start
                    // 0.8 s ago. That leaves 1.5 s before, a fraction of 0.75, and 1.2 s now, so
                    // the total becomes 1.2 / 0.75 = 1.6 s.
                    var time = m_networkConnectionTracker.PredictedServerTime;
                    var timeElapsedNew = time - value;
                    var timeElapsedOld = time - oldStart;
                    var chargingTime = chargingState.AbilityInfo.Ability.Details.m_chargingTime;
                    var timeLeftNew = chargingTime - timeElapsedNew.Seconds;
                    var timeLeftOld = chargingTime - timeElapsedOld.Seconds;
                    var totalPercentage = timeLeftOld / chargingTime;
                    var totalTime = timeLeftNew / totalPercentage;
                    // Values are in milliseconds for the HUD. In the example,
                    // totalTimeMs = 1600 and timeLeftMs = 1200.
                    var totalTimeMs = (uint) GameMath.RoundInt(totalTime * 1000);
                    var timeLeftMs = (uint) GameMath.RoundInt(timeLeftNew * 1000);

                    // The HUD gets the stretched total and the part of it already gone, 1600 -
                    // 1200 = 400 ms in the example. The bar's fill stays the same: 0.5 of 2 s
                    // before, 400 of 1600 ms now, a quarter either way.
                    SetAbilityState(chargingState.AbilityInfo, AbilityState.Charging, totalTimeMs, totalTimeMs - timeLeftMs);
                }
            }
        }

        /// <summary>
        /// The authority reads its own local aim, so its input takes effect at once, and other
        /// peers read the value last given to the setter. The setter mirrors into m_localAimTarget
        /// only on non-authority peers, so it never overwrites the authority's own input.
        /// </summary>
        [SyncReliable(false, -1, SyncAttribute.DirtyAttributeMode.Reliably)]
        public Vector2 AimTarget
        {
            get => player.HasAuthority ? m_localAimTarget : m_serverAimTarget;
            private set
            {
                if (NotifySet(ref m_serverAimTarget, value))
                {
                    if (!player.HasAuthority)
                        m_localAimTarget = value;
                }
            }
        }

        /// <summary>
        /// Built from the synced IDs by the Switch methods. Each is null until its ID is first set,
        /// and no shown code sets one back to null.
        /// </summary>
        public Tordenix.Weapon EquippedWeapon { get; private set; }
        public Consumable EquippedConsumable { get; private set; }
        public Equipment EquippedEquipment { get; private set; }
        /// <summary>
        /// Read from the database in OnCreate. HasWeapon, HasConsumable and HasEquipment compare
        /// the synced IDs with them.
        /// </summary>
        public DBGame.Weapon.ID DefaultWeaponID { get; private set; }
        public DBGame.Consumable.ID NullConsumableID { get; private set; }
        public DBGame.EquipmentItem.ID NullEquipmentID { get; private set; }

        /// <summary>
        /// Needs OnCreate to have run, because equipmentAbility is created there.
        /// </summary>
        public AbilityState GetEquipmentAbilityState()
        {
            return equipmentAbility.AbilityState;
        }

        public event WeaponChangedDelegate OnPlayerWeaponChanged;
        public event ConsumableChangedDelegate OnPlayerConsumableChanged;
        public event EquipmentChangedDelegate OnPlayerEquipmentChanged;

        /// <summary>
        /// EquippedWeapon is never cleared once set, so a picked-up weapon is told apart from the
        /// starting one by its ID alone.
        /// </summary>
        public bool HasWeapon => EquippedWeaponID != DefaultWeaponID;

        /// <summary>
        /// A consumable with zero charges counts as none. This matches ConstantUpdateOnAlive, which
        /// equips the null consumable once the last charge is used.
        /// </summary>
        public bool HasConsumable => EquippedConsumable != null && EquippedConsumableID != NullConsumableID && ConsumableCharges != 0;

        public bool HasEquipment => EquippedEquipment != null && EquippedEquipmentID != NullEquipmentID;

        /// <summary>
        /// Both ranges read EquippedWeapon, so a weapon must have been switched in first.
        /// AttackRange is the same m_attackRange that AutoAttack squares for its range test.
        /// </summary>
        public float TargetRange => EquippedWeapon.WeaponDef.m_engageRange;

        public float AttackRange => EquippedWeapon.WeaponDef.m_attackRange;

        public GameObject AbilityFirePosNode => m_abilityFirePosNode;

        /// <summary>
        /// Only one charge runs at a time across all three slots, because chargingState holds a
        /// single AbilityInfo.
        /// </summary>
        private bool IsChargingAbility => chargingState.AbilityInfo != null;

        /// <summary>
        /// Fire origin relative to the player object, plus a world rotation.
        /// SetWeaponFirePositionNodeOffsets writes them and UpdateWeaponAbilityFirePosNode applies
        /// them to m_abilityFirePosNode on each render.
        /// </summary>
        Vector3 m_relativeFirePosition = Vector3.Zero;
        Quaternion m_worldFireRotation = Quaternion.Identity;

        GameObject m_abilityFirePosNode = null;

        // -------------------------------------------------------------
        // Methods
        // -------------------------------------------------------------
        // Set up at creation: the Player that adds this component sets its weapon, consumable and charges at once.
        protected override void OnCreate()
        {
            base.OnCreate();

            // The tracker's predicted server time is the clock for every ability timer here. Only
            // AutoAttack uses World.TotalTime.
            m_networkConnectionTracker = World.GetGlobalComponent<NetworkConnectionTracker>();
            m_db = World.GetDatabaseGame();

            DefaultWeaponID = m_db.m_globalPlayerConfigs.m_defaultWeapon;
            NullConsumableID = m_db.m_globalNullEntries.m_consumableNull;
            NullEquipmentID = m_db.m_globalNullEntries.m_equipmentNull;

            // Player must be fetched before SetupWeaponFirePositionNode, which needs it. The death
            // handler subscribed here unsubscribes itself in OnPlayerDied.
            collisionProvider = (ICollisionHandler)World.GetPhysics();
            player = GetComponent<Player>();
            player.Died += OnPlayerDied;
            effectsManager = GetComponent<EffectManagerComponent>();
            m_db = World.GetDatabaseGame();
            // Pickup drop offsets come from this config, one offset per dropped item.
            dropConfig = new DropConfig(m_db.Get(m_db.m_globalPickupDropVariables.m_playerDropConfig));

            aimIndicatorManager = CharacterAimIndicatorManager.GetInstance(World);

            // The bridge can be null, which is why HUD calls throughout use hudUIBridge?. Its
            // ready request replays the slot buttons through OnSharedBridgeReady.
            hudUIBridge = BridgeComponent.GetBridge<GameBridgeComponent>(this);
            if (hudUIBridge != null)
                hudUIBridge.SharedBridgeReadyRequested += OnSharedBridgeReady;

            audio = World.GetGlobalComponent<AudioControlComponent>();

            SetupWeaponFirePositionNode();

            // All three slots start Disabled with their clock at now. They must exist before any
            // equipped ID is set, because the ID setters call SwitchAbility on them. Null Charges
            // means unlimited uses: FireAbility decrements only a non-null count, and
            // CanActivateAbility rejects only a count of zero.
            weaponAbility = new AbilityInfo
            {
                LastActivateTime = m_networkConnectionTracker.PredictedServerTime,
                Slot = AbilitySlot.Weapon,
                HudElement = HudElement.Weapon,
                DisabledIconName = "WeaponNone",
                Charges = null,
                AbilityState = AbilityState.Disabled
            };

            consumableAbility = new AbilityInfo
            {
                LastActivateTime = m_networkConnectionTracker.PredictedServerTime,
                Slot = AbilitySlot.Consumable,
                HudElement = HudElement.Consumable,
                DisabledIconName = "ConsumableNone",
                Charges = 0,
                AbilityState = AbilityState.Disabled
            };

            equipmentAbility = new AbilityInfo
            {
                LastActivateTime = m_networkConnectionTracker.PredictedServerTime,
                Slot = AbilitySlot.Equipment,
                HudElement = HudElement.Tool,
                DisabledIconName = "ToolNone",
                Charges = null,
                AbilityState = AbilityState.Disabled
            };

            // Only SMG items get a per-tick item parameter while their weapon ability fires.
            // SetAbilityParamters skips every item type without an entry.
            AbilityParamCalculationFuncs = new Dictionary<ItemType, CalculateAbilityParameterDelegate>()
            {
                {ItemType.SMG, GetSMGAbilityParameter}
            };
        }

        public override void OnStop()
        {
            base.OnStop();
            // Removes the handler added in OnCreate and drops the bridge, so later HUD calls
            // through hudUIBridge?. do nothing.
            if (hudUIBridge != null)
                hudUIBridge.SharedBridgeReadyRequested -= OnSharedBridgeReady;
            hudUIBridge = null;
        }

        public override void OnBeforeRender(RenderInfo renderInfo)
        {
            base.OnBeforeRender(renderInfo);

            // Aim HUD work runs only on the local player's non-server peer, while alive, for the
            // slot held in m_localActiveAimAbility.
            if (player.IsLocalPlayer && !SceneExtentions.IsServer(World))
            {
                if (player.IsAlive)
                {
                    if (m_localActiveAimAbility != null)
                    {
                        UpdateHudAimTarget(m_localActiveAimAbility);
                        UpdateAimIndicator(m_localActiveAimAbility);
                    }
                }
            }
        }

        public override void OnRender(RenderInfo renderInfo)
        {
            base.OnRender(renderInfo);

            // Runs each frame on every peer, moving the fire node along with the interpolated
            // player position.
            UpdateWeaponAbilityFirePosNode();
        }

        // -------------------------------------------------------------
        // Methods as Character
        // -------------------------------------------------------------
        public void ConstantUpdateOnAlive()
        {
            // The weapon's automatic fire runs alongside its ability in every state. The exception
            // is Charging and Firing, where it stops when the ability sets m_doBlockFire.
            switch (weaponAbility.AbilityState)
            {
                case AbilityState.Ready:
                    AutoAttack();
                    break;
                case AbilityState.Disabled:
                    AutoAttack();
                    break;
                case AbilityState.Aiming:
                    AutoAttack();
                    break;
                case AbilityState.Charging:
                    if (weaponAbility.Ability != null)
                    {
                        if (!weaponAbility.Ability.Details.m_doBlockFire)
                        {
                            AutoAttack();
                        }
                    }

                    ChargeAbility(weaponAbility);
                    break;
                case AbilityState.Firing:
                    if (weaponAbility.Ability != null)
                    {
                        if (!weaponAbility.Ability.Details.m_doBlockFire)
                        {
                            AutoAttack();
                        }
                    }

                    // Once the firing time is used up, CheckAbilityDuration moves the slot to
                    // Cooldown or Ready and returns false, so AbilityAttack runs only within the
                    // duration.
                    if (CheckAbilityDuration(weaponAbility))
                    {
                        AbilityAttack(weaponAbility);
                    }

                    // This runs after the duration check, so in the tick where firing ends the
                    // state is already Cooldown and the SMG parameter reads 1.
                    SetAbilityParamters(weaponAbility);
                    break;
                case AbilityState.Cooldown:
                    if (player.IsLocalPlayer)
                    {
                        // Each tick the HUD gets the full cooldown and the time since
                        // LastActivateTime, both in milliseconds. A 2.5 s cooldown is sent as
                        // 2500.
                        var elapsed = (uint) GetAbilityElapsedTime(weaponAbility).Milliseconds;
                        var time = (uint) GameMath.RoundInt(weaponAbility.Ability.Details.m_cooldownTime * 1000);
                        hudUIBridge?.SetActionButtonState(weaponAbility.HudElement, ActionButtonState.Cooldown, time, elapsed);
                    }

                    // Automatic fire continues through the weapon ability's cooldown.
                    CheckCooldown(weaponAbility);
                    AutoAttack();
                    break;
                default: throw new ArgumentOutOfRangeException();
            }

            //abilities
            switch (consumableAbility.AbilityState)
            {
                // The consumable and equipment slots have no automatic fire, so Ready, Aiming and
                // Disabled need no work per tick.
                case AbilityState.Ready:
                    break;
                case AbilityState.Disabled:
                    break;
                case AbilityState.Aiming:
                    break;
                case AbilityState.Charging:
                    ChargeAbility(consumableAbility);
                    break;
                case AbilityState.Firing:
                    if (CheckAbilityDuration(consumableAbility))
                    {
                        AbilityAttack(consumableAbility);
                    }

                    break;
                case AbilityState.Cooldown:
                    if (player.IsLocalPlayer)
                    {
                        var elapsed = (uint)GetAbilityElapsedTime(consumableAbility).Milliseconds;
                        var time = (uint)GameMath.RoundInt(consumableAbility.Ability.Details.m_cooldownTime * 1000);
                        hudUIBridge?.SetActionButtonState(consumableAbility.HudElement, ActionButtonState.Cooldown, time, elapsed);
                    }

                    CheckCooldown(consumableAbility);
                    break;
                default: throw new ArgumentOutOfRangeException();
            }

            // Once the count reaches zero and the slot is not Firing, the null consumable is
            // equipped through the ID setter, which runs SwitchEquippedConsumable. Skipping Firing
            // lets the last use run for its whole duration before the slot is replaced.
            if (consumableAbility.AbilityState != AbilityState.Firing && consumableAbility.AbilityState != AbilityState.Disabled)
            {
                if (consumableAbility.Charges != null && consumableAbility.Charges.Value == 0)
                    EquippedConsumableID = World.GetDatabaseGame().m_globalNullEntries.m_consumableNull;
            }

            // Equipment follows the same steps as the consumable, without a charge count.
            switch (equipmentAbility.AbilityState)
            {
                case AbilityState.Ready:
                    break;
                case AbilityState.Disabled:
                    break;
                case AbilityState.Aiming:
                    break;
                case AbilityState.Charging:
                    ChargeAbility(equipmentAbility);
                    break;
                case AbilityState.Firing:
                    if (CheckAbilityDuration(equipmentAbility))
                    {
                        AbilityAttack(equipmentAbility);
                    }

                    break;
                case AbilityState.Cooldown:
                    if (player.IsLocalPlayer)
                    {
                        var elapsed = (uint)GetAbilityElapsedTime(equipmentAbility).Milliseconds;
                        var time = (uint)GameMath.RoundInt(equipmentAbility.Ability.Details.m_cooldownTime * 1000);
                        hudUIBridge?.SetActionButtonState(equipmentAbility.HudElement, ActionButtonState.Cooldown, time, elapsed);
                    }

                    CheckCooldown(equipmentAbility);
                    break;
                default: throw new ArgumentOutOfRangeException();
            }
        }


        /// <summary>
        /// Rebuilds the hand-held models. The old objects reference is cleared first, then one
        /// pooled model is spawned per attach bone, two for akimbo weapons. While a truce is
        /// active, the visual found under the name Flag replaces the weapon, held in one hand.
        /// </summary>
        public void UpdateVisuals()
        {
            var db = World.GetDatabaseGame();

            player.EquippedWeaponObjects = null;

            var weaponVisualId = EquippedWeapon.WeaponVisualID;
            var akimbo = EquippedWeapon.Akimbo;

            if (player.IsTruceActive)
            {
                db.Find("Flag", out weaponVisualId);
                akimbo = false;
            }

            var weaponVisual = db.Get(weaponVisualId);
            var modelName = db.Get(weaponVisual.m_equippedTemplate).m_name;

            // Spawn model in right hand
            if (modelName.Length > 0)
            {
                // Only the first CharacterMeshComponent on the object is used. Without one,
                // EquippedWeaponObjects stays null.
                var characterMesh = GameObject.AllComponents.OfType<Game.Components.CharacterMeshComponent>().FirstOrDefault();
                if (characterMesh != null)
                {
                    var boneNames = akimbo
                        ? new[] {weaponVisual.m_dominantHandAttachBone, weaponVisual.m_offHandAttachBone}
                        : new[] {weaponVisual.m_dominantHandAttachBone};

                    var filtered = boneNames.Where(x => x.Length > 0);
                    // Each bone name is resolved to a skeleton child object, and the weapon model
                    // is spawned under each of them.
                    var childBones = boneNames.Select(x => characterMesh.GetSkeletonChildObject(x));
                    player.EquippedWeaponObjects = childBones.Select(x => World.SpawnPooled(x, modelName)).ToArray();

                    var muzzleBone = weaponVisual.m_muzzleBoneName;
                    // The muzzle child is looked up by name on each spawned model, and models
                    // without one are left out of the muzzle list.
                    player.EquippedWeaponMuzzleObjects = player.EquippedWeaponObjects.Select(x => x.GetChildByName(muzzleBone)).Where(x => x != null).ToArray();
                }
            }

            else
            {
                // An empty model name leaves no muzzles, so FireBehaviour falls back to the
                // weapon's MuzzlePosition offset from the player.
                player.EquippedWeaponMuzzleObjects = new GameObject[0];
            }
        }

        /// <summary>
        /// A negative level is ignored. Otherwise each slot that is Charging or Firing, and whose
        /// m_interruptLevel is at most level, goes into its cooldown. Example: FireAbility sends
        /// level 100 for the weapon ability, which stops any such slot with an interrupt level of
        /// 100 or lower.
        /// </summary>
        public void Interrupt(float level)
        {
            if (level < 0)
                return;

            CheckInterrupt(level, weaponAbility);
            CheckInterrupt(level, consumableAbility);
            CheckInterrupt(level, equipmentAbility);
        }

        /// <summary>
        /// The ID is set before the charge is added. For a new consumable, SwitchEquippedConsumable
        /// zeroes the count on the server, so the pickup leaves 1 charge. When NotifySet returns
        /// false for the same consumable, nothing is reset and charges stack, giving 2 after two
        /// pickups.
        /// </summary>
        public void PickupConsumable(DBGame.Consumable.ID consumableID)
        {
            EquippedConsumableID = consumableID;
            ConsumableCharges += 1;
        }


        /// <summary>
        /// Mutable state of one slot; there is one instance each for weapon, equipment and
        /// consumable, compared by reference (m_localActiveAimAbility == info). Ability is null
        /// when the slot has nothing, and SwitchAbility pairs that with Disabled.
        /// </summary>
        private class AbilityInfo
        {
            public AbilityState AbilityState;
            public Ability Ability;
            /// <summary>
            /// Start of the slot's current timer on the predicted server clock. The cooldown,
            /// charge and duration checks all measure from it.
            /// </summary>
            public Time LastActivateTime;
            /// <summary>
            /// Null means unlimited uses. A number is decremented by each FireAbility.
            /// </summary>
            public uint? Charges;

            public AbilitySlot Slot;

            public HudElement HudElement;
            public string DisabledIconName;

            /// <summary>
            /// Set by FireAbility. ResetAbilityFiringState releases what it holds.
            /// </summary>
            public AbilityFiringState? FiringState;
        };

        /// <summary>
        /// Usual cycle: Ready, then Aiming while the player steers, then Charging when the ability
        /// has a charging time, then Firing, then Cooldown and back to Ready. Disabled marks a slot
        /// whose item has no ability.
        /// </summary>
        public enum AbilityState
        {
            Cooldown,
            Ready,
            Aiming,
            Charging,
            Firing,
            Disabled
        };

        public enum AbilitySlot
        {
            Weapon,
            Equipment,
            Consumable
        };

        /// <summary>
        /// The old ID is null when there was no previous object, as on the first weapon or
        /// equipment switch.
        /// </summary>
        public delegate void WeaponChangedDelegate(DBGame.Weapon.ID? oldWeapon, DBGame.Weapon.ID newWeapon);

        public delegate void ConsumableChangedDelegate(DBGame.Consumable.ID? oldConsumable, DBGame.Consumable.ID newConsumable);

        public delegate void EquipmentChangedDelegate(DBGame.EquipmentItem.ID? oldEquipment, DBGame.EquipmentItem.ID newEquipment);

        /// <summary>
        /// Runs one tick of a fire pattern. SolveFire turns the adjusted fire rate into the shots
        /// due now, possibly none, and each shot is launched as a projectile. A null fromAbility
        /// means weapon auto-fire, which starts at the muzzle and faces the target. An ability shot
        /// starts above the player and uses the ability's aim.
        /// </summary>
        void FireBehaviour(FirePatternBehaviour behaviour, AbilityInfo fromAbility)
        {
            // The pattern's base fire rate goes through the effect manager under
            // ConsumableChargeBonus, so active effects of that type can change it.
            float fireRate = effectsManager.Calculate(EffectTypes.ConsumableChargeBonus, behaviour.FirePattern.m_fireRate);

            var spawnList = behaviour.SolveFire(fireRate);

            bool didFire = false;
            foreach (var fireDetails in spawnList)
            {
                //  World
                Vector3 fireFromWorld = GameObject.WorldPosition;

                if (fromAbility != null)
                {
                    // Ability shots are raised by the vertical offset from the player origin. The
                    // horizontal offset is added later, once the fire direction is known.
                    fireFromWorld += Vector3.Up * fromAbility.Ability.Details.m_verticalOffset;
                }
                else
                {
                    if (player.EquippedWeaponMuzzleObjects.Length > 0)
                    {
                        // Only the first muzzle is used, also for akimbo weapons. The shot's spawn
                        // offset is applied in muzzle space.
                        var muzzle = player.EquippedWeaponMuzzleObjects[0];
                        fireFromWorld = muzzle.WorldPosition + muzzle.WorldRotation * fireDetails.SpawnPositionOffset;
                    }
                    else
                    {
                        // Without muzzle objects, the weapon's MuzzlePosition plus the spawn
                        // offset is turned by the player's rotation.
                        fireFromWorld = fireFromWorld + GameObject.WorldRotation * (EquippedWeapon.MuzzlePosition + fireDetails.SpawnPositionOffset);
                    }
                }

                Quaternion fireDirWorld = Quaternion.Identity;

                Vector3? aimPointWorld = null;

                ITarget target = null;

                //  Per ability calculations
                if (fromAbility != null)
                {
                    // For aim type Off this gives null, and the direction stays identity unless a
                    // target below replaces it.
                    var aimPoint = CalculateAimForAbility(fromAbility.Ability.Details, fireFromWorld);
                    if (aimPoint != null)
                    {
                        fireDirWorld = aimPoint.Item2;
                        aimPointWorld = aimPoint.Item1;
                        target = aimPoint.Item3;
                    }
                }

                // Per weapon calculations
                if (player.Target != null)
                {
                    // The player's target always takes over weapon fire, but takes over an ability
                    // only inside the ability's range. Distances are compared squared, so a range
                    // of 10 admits a target 9.5 away (100 > 90.25).
                    if (fromAbility == null || GameMath.Pow2(fromAbility.Ability.Details.m_range) > Vector3.DistanceSq(player.Target.FocalPoint, player.FocalPoint))
                    {
                        target = player.Target;
                    }

                    if (target != null)
                    {
                        var dirDiff = target.FocalPoint - fireFromWorld;
                        // A target exactly at the fire origin gives no direction, so the reverse
                        // of the object's Front is used.
                        if (dirDiff.IsZero)
                        {
                            dirDiff = -player.GameObject.Front;
                        }

                        fireDirWorld = Quaternion.LookRotation(dirDiff.GetNormalized(), Vector3.Up);
                    }
                }

                if (fromAbility != null)
                {
                    // Pushes the origin forward along the fire direction by the horizontal offset.
                    // The aim point is then turned by the shot's relative rotation around that
                    // origin. Through the lifted Vector3? operators it stays null when there was
                    // no aim point.
                    fireFromWorld += (fireDirWorld * (Vector3.Front * fromAbility.Ability.Details.m_horizontalOffset));

                    aimPointWorld = fireDetails.SpawnRelativeRotation * (aimPointWorld - fireFromWorld) + fireFromWorld;
                    SetWeaponFirePositionNodeOffsets(fireFromWorld, fireDirWorld, fromAbility.Ability.Visuals.m_droneFollowPlayer);
                }

                // Weapon shots launch with the null ability entry. The shot's rotation combines
                // the fire direction with the pattern's rotation for that shot.
                player.ProjectileManager.Launch(fireDetails.Projectile, equippedWeaponID, fromAbility != null && fromAbility.Ability != null ? fromAbility.Ability.ID : m_db.m_globalNullEntries.m_abilityNull,
                    fireFromWorld, fireDirWorld * fireDetails.SpawnRelativeRotation, player, target, aimPointWorld, m_networkConnectionTracker.PredictedServerTime);
                didFire = true;
            }

            // One hit indicator per tick with shots, however many were launched. Only weapon fire
            // is reported to tracking.
            if (didFire)
            {
                player.GameObject.GetComponent<IndicatorSource>()?.CreateIndicator(HudIndicatorTypes.WeaponHit);

                if (fromAbility == null)
                {
                    World.RaiseEvent(GameTrackingComponent.ShotWeapon, new GameTrackingComponent.WeaponShootEventArgs(player, null, equippedWeaponID, 0, false));
                }
            }
        }

        /// <summary>
        /// Gives the 2D aim used when the player has not steered, in the XZ plane, with forward
        /// taken as the rotated -Front. Facing and velocity modes return a direction scaled by
        /// m_defaultAimRange. The enemy mode returns a direction scaled by where the target lies
        /// between min and max range. Each NoBonus variant is treated like its plain mode here.
        /// </summary>
        public Vector2 CalculateDefaultAim(DBGame.Ability ability, Vector3 spawnPoint)
        {
            var facingVector = (player.GameObject.WorldRotation * -Vector3.Front);
            var facingDirectionXZ = facingVector.Sizzle.XZ.GetNormalized();

            switch (ability.m_defaultAimMode)
            {
                case AbilityAimDefault.FacingDirection:
                case AbilityAimDefault.FacingDirectionNoBonus:
                    return facingDirectionXZ * ability.m_defaultAimRange;
                case AbilityAimDefault.VelocityDirection:
                case AbilityAimDefault.VelocityDirectionNoBonus:
                    // The movement direction is used only while a movement command is active,
                    // otherwise facing. A direction with no XZ part falls back to the facing
                    // direction.
                    var dir = player.m_movementStateMachine.m_stateSharedData.m_movementCommand.HasActiveMovementCommand(player.GameObject.WorldPosition)
                        ? player.m_movementStateMachine.m_stateSharedData.m_movementCommand.GetMovementDirection(player.GameObject.WorldPosition).GetNormalized()
                        : facingVector;

                    if (dir.Sizzle.XZ.IsZero == false)
                        return dir.Sizzle.XZ.GetNormalized() * ability.m_defaultAimRange;
                    return facingDirectionXZ * ability.m_defaultAimRange;
                case AbilityAimDefault.EnemyDirection:
                case AbilityAimDefault.EnemyDirectionNoBonus:
                    float maxDistSq = 0;

                    if (player.Target != null)
                        maxDistSq = Vector3.DistanceSq(player.Target.FocalPoint, spawnPoint);

                    // The enemy is aimed at only when the target lies beyond min range and within
                    // max range. In every other case the default facing aim is used.
                    if (player.Target != null && maxDistSq > (ability.m_minRange * ability.m_minRange) && maxDistSq <= (ability.m_range * ability.m_range))
                    {
                        var maxDist = GameMath.Sqrt(maxDistSq);

                        var scale = 1f;
                        if (ability.m_range - ability.m_minRange > 0)
                        {
                            // Maps distance into the min-to-max span. Example: min 2, max 10,
                            // target at 6 gives a scale of 0.5. When the span is not positive the
                            // scale stays at 1.
                            scale = (maxDist - ability.m_minRange) / (ability.m_range - ability.m_minRange);
                        }

                        // A target straight above or below the spawn point has no XZ direction, so
                        // the default facing aim is used.
                        var enemyDir = player.Target.WorldPosition - spawnPoint;
                        if (enemyDir.Sizzle.XZ.IsZero)
                            return facingDirectionXZ * ability.m_defaultAimRange;
                        // Here the vector's length carries the distance, not m_defaultAimRange.
                        // CalculateFireWorldPoint lerps from min to max range by that length, so
                        // scale 0.5 in the example lands at 2 + 0.5 × 8 = 6, on the target.
                        return enemyDir.Sizzle.XZ.GetNormalized() * scale;
                    }
                    else
                    {
                        return facingDirectionXZ * ability.m_defaultAimRange;
                    }
                default:
                    return facingDirectionXZ * ability.m_defaultAimRange;
            }
        }

        /// <summary>
        /// Turns the current aim into a world aim point, a fire rotation, a target and an on-ground
        /// flag. The target is always null here, and FireBehaviour fills it from the player's
        /// target. Returns null for no ability, aim type Off, or an aim type not listed.
        /// </summary>
        public Tuple<Vector3, Quaternion, ITarget, bool> CalculateAimForAbility(DBGame.Ability ability, Vector3 spawnPoint)
        {
            if (ability == null || ability.m_aimType == AbilityAimType.Off)
            {
                return null;
            }

            var aimDirLocal = AimTarget;

            // A zero aim means the player never steered, so the ability's default aim is used
            // instead.
            if (AimTarget.IsZero)
            {
                aimDirLocal = CalculateDefaultAim(ability, spawnPoint);
            }

            switch (ability.m_aimType)
            {
                case AbilityAimType.TouchPoint:
                    {
                        bool isOnGround;
                        // Both .Value reads assume a non-zero aim vector and aim point. The point
                        // is the lerped distance snapped to the ground, and the rotation looks
                        // from the player's focal point toward it.
                        var aimPoint = CalculateFireWorldPoint(ability.m_minRange, ability.m_range, aimDirLocal, spawnPoint, out isOnGround).Value;
                        var quaternion = CalculateFireDirectionFromWorldPoint(aimPoint).Value;
                        return new Tuple<Vector3, Quaternion, ITarget, bool>(aimPoint, quaternion, null, isOnGround);
                    }
                case AbilityAimType.StickInvertedPoint:
                case AbilityAimType.StickPoint:
                    {
                        // Stick aims use only the direction. The point lies m_defaultAimRange
                        // ahead along it and is never snapped to the ground, so the flag is false.
                        var quaternion = CalculateFireDirection(aimDirLocal).Value;
                        var aimPoint = spawnPoint + quaternion * (Vector3.Front * ability.m_defaultAimRange);

                        return new Tuple<Vector3, Quaternion, ITarget, bool>(aimPoint, quaternion, null, false);
                    }
                default:
                    return null;
            }
        }

        /// <summary>
        /// Maps a 2D aim onto the ground plane, X to world X and Y to world Z, so (0, 1) looks
        /// along +Z. Length is ignored, and a zero vector returns null.
        /// </summary>
        public Quaternion? CalculateFireDirection(Vector2 aimDir)
        {
            if (aimDir.IsZero)
            {
                return null;
            }

            var direction = aimDir.GetNormalized();

            return Quaternion.LookRotation(new Vector3(direction.X, 0, direction.Y), Vector3.Up);
        }

        /// <summary>
        /// A null point, or one at the world origin, returns null. Otherwise the rotation looks
        /// from the player's focal point toward the point.
        /// </summary>
        public Quaternion? CalculateFireDirectionFromWorldPoint(Vector3? aimPoint)
        {
            if (aimPoint != null && !aimPoint.Value.IsZero)
            {
                return Quaternion.LookRotation((aimPoint.Value - player.FocalPoint).GetNormalized(), Vector3.Up);
            }

            return null;
        }

        /// <summary>
        /// The aim's length picks the distance between the two ranges and its direction the
        /// heading. Example: min 2, max 10, aim (0, 0.25). Lerp gives 4, so the point starts 4
        /// units along +Z from spawnPoint. fireAim is then replaced by the snapped coordinate, and
        /// isOnGround takes the snap call's result.
        /// </summary>
        public Vector3? CalculateFireWorldPoint(float weaponMinRange, float weaponMaxRange, Vector2 aimDir, Vector3 spawnPoint, out bool isOnGround)
        {
            if (aimDir.IsZero)
            {
                isOnGround = false;
                return null;
            }

            var aimDist = aimDir.Length;

            var offset = aimDir.GetNormalized() * GameMath.Lerp(weaponMinRange, weaponMaxRange, aimDist); //Gameplay formula
            var fireAim = spawnPoint + new Vector3(offset.X, 0, offset.Y);

            isOnGround = collisionProvider.SnapCoordToGround(fireAim, out fireAim, 500, -500);

            return fireAim;
        }

        /// <summary>
        /// Stores the fire pose for UpdateWeaponAbilityFirePosNode. Each render, that method adds
        /// the relative position to the interpolated player position, so the node moves with the
        /// player between updates. The drone manager gets the same offset.
        /// </summary>
        public void SetWeaponFirePositionNodeOffsets(Vector3 worldFirePos, Quaternion worldFireRotation, bool followPlayer = true)
        {
            m_worldFireRotation = worldFireRotation;

            m_relativeFirePosition = worldFirePos - player.GameObject.WorldPosition;
            player.DroneManager?.SetLocalOffsetAndRotation(m_relativeFirePosition, followPlayer);
        }

        /// <summary>
        /// TouchPoint and StickPoint aims are frozen while Charging or Firing. StickInvertedPoint
        /// stays steerable, which UpdateAimAbility relies on to pass stick input on during those
        /// states. Aim type Off and all other states never block.
        /// </summary>
        bool IsAimChangingBlocked(AbilityState abilityState, AbilityAimType aimType)
        {
            if (aimType == AbilityAimType.Off)
                return false;

            switch (abilityState)
            {
                case AbilityState.Charging:
                {
                    switch (aimType)
                    {
                        case AbilityAimType.TouchPoint:
                        case AbilityAimType.StickPoint:
                            return true;
                        case AbilityAimType.StickInvertedPoint:
                            return false;
                        default:
                            return false;
                    }
                }
                case AbilityState.Firing:
                {
                    switch (aimType)
                    {
                        case AbilityAimType.TouchPoint:
                        case AbilityAimType.StickPoint:
                            return true;
                        case AbilityAimType.StickInvertedPoint:
                            return false;
                        default:
                            return false;
                    }
                }
                case AbilityState.Cooldown:
                    return false;
                case AbilityState.Ready:
                    return false;
            }

            return false;
        }

        /// <summary>
        /// Starts aiming only on the authority, only for a Ready ability with an aim type, and only
        /// when no other slot holds the aim and the aim is not locked. The slot is stored in
        /// m_localActiveAimAbility before SetAbilityState, so the Aiming branch there treats it as
        /// the aiming slot.
        /// </summary>
        private void ShowAimAbility(AbilityInfo ability)
        {
            if (!player.HasAuthority || ability == null || ability.Ability == null || ability.Ability.Details == null)
                return;

            if (ability.Ability.Details.m_aimType == AbilityAimType.Off)
                return;

            if (m_localActiveAimAbility != null && m_localActiveAimAbility != ability || m_aimChangeBlocked)
                return;

            switch (ability.AbilityState)
            {
                case AbilityState.Ready:
                    m_localActiveAimAbility = ability;
                    SetAbilityState(ability, AbilityState.Aiming);
                    break;
            }
        }

        /// <summary>
        /// Clears the aim lock and the active slot together and hides the indicator. A given
        /// ability still in Aiming goes back to Ready. SetAbilityState calls this with no argument,
        /// when only the aim needs clearing.
        /// </summary>
        private void HideAimAbility(AbilityInfo ability = null)
        {
            m_aimChangeBlocked = false;
            m_localActiveAimAbility = null;
            aimIndicatorManager?.m_activeAimIndicator?.SetHidden();

            if (ability != null)
            {
                if (ability.AbilityState == AbilityState.Aiming)
                {
                    SetAbilityState(ability, AbilityState.Ready);
                }
            }
        }

        /// <summary>
        /// In Ready and Aiming the vector is only stored locally, and Aiming starts if needed;
        /// OnAbilityInteraction sends it when the ability is activated. During Charging or Firing,
        /// only a StickInvertedPoint aim is updated, and it is sent on at once.
        /// </summary>
        void UpdateAimAbility(AbilityInfo ability, Vector2 aimVector)
        {
            if (!player.HasAuthority || ability == null || ability.Ability == null || ability.Ability.Details == null)
                return;

            if (ability.Ability.Details.m_aimType == AbilityAimType.Off)
                return;

            if (m_localActiveAimAbility != null && m_localActiveAimAbility != ability || m_aimChangeBlocked)
                return;

            switch (ability.AbilityState)
            {
                case AbilityState.Ready:
                    m_localAimTarget = aimVector;
                    m_localActiveAimAbility = ability;
                    SetAbilityState(ability, AbilityState.Aiming);
                    break;
                case AbilityState.Aiming:
                    m_localAimTarget = aimVector;
                    m_localActiveAimAbility = ability;
                    break;
                case AbilityState.Charging:
                    if (ability.Ability.Details.m_aimType == AbilityAimType.StickInvertedPoint)
                    {
                        AimTarget = aimVector;
                        m_localAimTarget = aimVector;
                        ServerUpdateAbilityAim(aimVector);
                    }

                    break;
                case AbilityState.Firing:
                    if (ability.Ability.Details.m_aimType == AbilityAimType.StickInvertedPoint)
                    {
                        AimTarget = aimVector;
                        m_localAimTarget = aimVector;
                        ServerUpdateAbilityAim(aimVector);
                    }

                    break;
            }
        }

        public void ShowWeaponAimingAbility()
        {
            ShowAimAbility(weaponAbility);
        }

        public void ShowToolAimingAbility()
        {
            ShowAimAbility(equipmentAbility);
        }

        public void ShowConsumableAimAbility()
        {
            ShowAimAbility(consumableAbility);
        }

        public void UpdateWeaponAimAbility(Vector2 aimVector)
        {
            UpdateAimAbility(weaponAbility, aimVector);
        }

        public void UpdateEquipmentAimAbility(Vector2 aimVector)
        {
            UpdateAimAbility(equipmentAbility, aimVector);
        }

        public void UpdateConsumableAimAbility(Vector2 aimVector)
        {
            UpdateAimAbility(consumableAbility, aimVector);
        }

        /// <summary>
        /// Stores the aim through the AimTarget setter, so non-authority peers also update their
        /// local copy.
        /// </summary>
        public void ServerUpdateAbilityAim(Vector2 aimVector, RemoteSource source = null)
        {
            AimTarget = aimVector;
        }

        /// <summary>
        /// Button presses for each slot. All go through OnAbilityInteraction, which ignores them
        /// without authority.
        /// </summary>
        public void UseWeaponAbility()
        {
            OnAbilityInteraction(weaponAbility);
        }

        public void UseConsumableAbility()
        {
            OnAbilityInteraction(consumableAbility);
        }

        public void UseToolAbility()
        {
            OnAbilityInteraction(equipmentAbility);
        }

        /// <summary>
        /// True when any slot with an ability is in a state that freezes its aim.
        /// UpdateAimIndicator hides the indicator in that case.
        /// </summary>
        public bool IsAimChangingBlocked()
        {
            if (weaponAbility != null && weaponAbility.Ability != null && weaponAbility.Ability.Details != null)
            {
                if (IsAimChangingBlocked(weaponAbility.AbilityState, weaponAbility.Ability.Details.m_aimType))
                    return true;
            }

            if (equipmentAbility != null && equipmentAbility.Ability != null && equipmentAbility.Ability.Details != null)
            {
                if (IsAimChangingBlocked(equipmentAbility.AbilityState, equipmentAbility.Ability.Details.m_aimType))
                    return true;
            }

            if (consumableAbility != null && consumableAbility.Ability != null && consumableAbility.Ability.Details != null)
            {
                if (IsAimChangingBlocked(consumableAbility.AbilityState, consumableAbility.Ability.Details.m_aimType))
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Resets all three slots: the weapon to the default, and the others to the IDs found for
        /// the null item. Each assignment that changes an ID runs its Switch method, which can drop
        /// the replaced item as a pickup.
        /// </summary>
        public void RemoveEquipment()
        {
            var db = World.GetDatabaseGame();

            DBGame.Consumable.ID consumableID = default;
            DBGame.EquipmentItem.ID equipmentID = default;
            DBGame.Item.ID nullItemID = default;

            db.Find("_null", out nullItemID);
            db.Find(nullItemID, 0u, out consumableID);
            db.Find(nullItemID, 0u, out equipmentID);

            EquippedWeaponID = db.m_globalPlayerConfigs.m_defaultWeapon;
            EquippedConsumableID = consumableID;
            EquippedEquipmentID = equipmentID;
        }

        /// <summary>
        /// Time since the slot's LastActivateTime on the predicted server clock.
        /// </summary>
        private Time GetAbilityElapsedTime(AbilityInfo ability)
        {
            return m_networkConnectionTracker.PredictedServerTime - ability.LastActivateTime;
        }

        /// <summary>
        /// Share of the ability's Duration already spent, clamped to 0..1. 1 s into a 4 s duration
        /// gives 0.25, and any time past the end gives 1.
        /// </summary>
        float GetAbilityPercentage(AbilityInfo ability)
        {
            Time time = GetAbilityElapsedTime(ability);
            float percentage = GameMath.Clamp(time.Seconds / ability.Ability.Duration, 0f, 1f);
            return percentage;
        }

        /// <summary>
        /// Only running abilities (Charging or Firing) can be cut short, and a slot with no ability
        /// is skipped.
        /// </summary>
        private void CheckInterrupt(float level, AbilityInfo ability)
        {
            if (ability?.Ability != null && (ability.AbilityState == AbilityState.Charging || ability.AbilityState == AbilityState.Firing))
            {
                var interruptLevel = ability.Ability.Details.m_interruptLevel;
                if (level >= interruptLevel)
                {
                    InterruptAbility(ability.Slot);
                }
            }
        }

        /// <summary>
        /// Releases the firing resources and starts the full cooldown, however much of the duration
        /// was used.
        /// </summary>
        private void InterruptAbility(AbilitySlot slot)
        {
            var ability = AbilityFromSlot(slot);

            if (ability.Ability != null)
            {
                ResetAbilityFiringState(ability);
                SetCooldown(ability, ability.Ability.Details.m_cooldownTime);
            }
        }

        /// <summary>
        /// A positive cooldown is rounded to milliseconds for the HUD (2.9 s becomes 2900), and the
        /// slot clock restarts, so CheckCooldown measures from here. Zero or negative goes straight
        /// to Ready.
        /// </summary>
        private void SetCooldown(AbilityInfo ability, float cooldownSeconds)
        {
            if (cooldownSeconds > 0)
            {
                var time = (uint) GameMath.RoundInt(cooldownSeconds * 1000);
                SetAbilityState(ability, AbilityState.Cooldown, time);
                ability.LastActivateTime = m_networkConnectionTracker.PredictedServerTime;
            }
            else
            {
                SetAbilityState(ability, AbilityState.Ready);
            }
        }

        /// <summary>
        /// Compares the time since LastActivateTime with the ability's full cooldown and returns
        /// the slot to Ready once nothing remains. A slot already Ready is left alone.
        /// </summary>
        private void CheckCooldown(AbilityInfo abilityInfo)
        {
            var elapsedTime = GetAbilityElapsedTime(abilityInfo);
            var remaining = Time.FromSeconds(abilityInfo.Ability.Details.m_cooldownTime) - elapsedTime;

            if (remaining.Seconds <= 0 && abilityInfo.AbilityState != AbilityState.Ready)
            {
                SetAbilityState(abilityInfo, AbilityState.Ready);
            }
        }

        /// <summary>
        /// Fires the weapon's own pattern in bursts. A burst starts when a target is within attack
        /// range, or forceFire is set, once warm-up and the weapon cooldown are done. It then fires
        /// every tick through FireBehaviour and stops once its Duration has passed. Out of range,
        /// warm-up decays and any running burst stops. Times here use World.TotalTime, not the
        /// predicted server clock.
        /// </summary>
        private void AutoAttack(bool forceFire = false)
        {
            if (EquippedWeapon == null)
                return;

            // Squared range is compared with squared distance. Range 8 fires at a target 7.9 away
            // (64 > 62.41) but not at one exactly 8 away.
            if (player.CanAutoFire && ((player.Target != null && EquippedWeapon.WeaponDef.m_attackRange * EquippedWeapon.WeaponDef.m_attackRange > Vector3.DistanceSq(player.Target.FocalPoint, player.FocalPoint)) || forceFire))
            {
                if (weaponState.Behaviour.IsActive == false)
                {
                    // Warm-up grows by one tick per call while the player wants to fire and is
                    // capped at m_warmUpTime. It counts as done only once the uncapped sum passes
                    // the cap, so with a 0.5 s warm-up and 0.1 s ticks a burst can start around
                    // the sixth tick.
                    var newWarmUp = weaponState.WarmUpAmount + World.ConstantDeltaTime.Seconds;
                    var warmed = newWarmUp > EquippedWeapon.WeaponDef.m_warmUpTime;
                    weaponState.WarmUpAmount = warmed ? EquippedWeapon.WeaponDef.m_warmUpTime : newWarmUp;

                    // The weapon cooldown runs from the start of the previous burst, which is
                    // recorded in LastFiredTime below.
                    var timeSinceLastFired = World.TotalTime.Seconds - weaponState.LastFiredTime;
                    var cooldownOver = timeSinceLastFired > EquippedWeapon.WeaponDef.m_cooldownTime;

                    if (!warmed || !cooldownOver)
                        return;

                    player.PlayFireStartSound();
                    weaponState.Behaviour.Start(player);
                    weaponState.LastFiredTime = World.TotalTime.Seconds;
                }

                FireBehaviour(weaponState.Behaviour, null);

                // Burst length is measured from the behaviour's StartTime. Sound and behaviour
                // stop together, so the next burst has to pass the warm-up and cooldown checks
                // again.
                var burstElapsed = World.TotalTime.Seconds - weaponState.Behaviour.StartTime;
                if (burstElapsed >= weaponState.Behaviour.Duration)
                {
                    player.PlayFireStopSound();
                    weaponState.Behaviour.Stop();
                }
            }
            else
            {
                // Warm-up falls by m_warmUpDecayRate per second and is floored at zero.
                var decay = weaponState.WarmUpAmount - EquippedWeapon.WeaponDef.m_warmUpDecayRate * World.ConstantDeltaTime.Seconds;
                weaponState.WarmUpAmount = GameMath.Max(0, decay);

                if (weaponState.Behaviour.IsActive)
                {
                    player.PlayFireStopSound();
                    weaponState.Behaviour.Stop();
                }
            }
        }

        /// <summary>
        /// Once the time since LastActivateTime reaches m_chargingTime, the slot fires. Firing is
        /// set before FireAbility, and the shared charge state and its VFX are cleared after. Until
        /// then only the fire node follows the aim.
        /// </summary>
        private void ChargeAbility(AbilityInfo ability)
        {
            var elapsedTime = GetAbilityElapsedTime(ability);
            var isChargingFinished = elapsedTime.Seconds >= ability.Ability.Details.m_chargingTime;

            if (isChargingFinished)
            {
                SetAbilityState(ability, AbilityState.Firing);
                FireAbility(ability);
                StopAbilityCharge();
            }
            else
            {
                UpdateWeaponFirePositionNodeOffsets();
            }
        }

        /// <summary>
        /// On a peer without authority the local beam copy is created here; elsewhere this returns null.
        /// </summary>
        private BeamComponent ClientSpawnBeam(Vector3 offset, DBGame.Ability ability, DBGame.Weapon.ID weaponID, DBGame.Beam.ID beamID)
        {
            if (!player.HasAuthority)
            {
                return BeamComponent.Create(player, offset, ability, weaponID, beamID);
            }
            return null;
        }

        /// <summary>
        /// On the authority ClientSpawnBeam gives null, so the ?? creates the beam here. Elsewhere
        /// the beam from ClientSpawnBeam is used.
        /// </summary>
        private BeamComponent SpawnBeam(Vector3 offset, DBGame.Ability ability, DBGame.Weapon.ID weaponID, DBGame.Beam.ID beamID)
        {
            return ClientSpawnBeam(offset, ability, weaponID, beamID) ?? BeamComponent.Create(player, offset, ability, weaponID, beamID);
        }

        /// <summary>
        /// Starts the firing phase: restarts the slot clock, spawns the beam and/or fire pattern,
        /// plays the fire VFX, stores them in FiringState, raises ActivatedEvent and spends a
        /// charge. Called by ServerActivateAbility directly, or by ChargeAbility when charging
        /// ends.
        /// </summary>
        private void FireAbility(AbilityInfo ability)
        {
            var db = World.GetDatabaseGame();
            ability.LastActivateTime = m_networkConnectionTracker.PredictedServerTime;

            var firingState = new AbilityFiringState { FireVfx = new List<GameObject>() };

            if (ability.Ability.Details.m_beam != db.m_globalNullEntries.m_beamNull)
            {
                if (player.HasAuthority)
                {
                    // A beam needs a direction. With no aim yet, the authority uses its normalized
                    // XZ facing, or (0, 1) when facing has no XZ part.
                    if (AimTarget.IsZero)
                    {
                        var aimDir = (player.GameObject.WorldRotation * -Vector3.Front).Sizzle.XZ;
                        if (aimDir.IsZero)
                        {
                            aimDir = Vector2.Up;
                        }
                        else
                        {
                            aimDir.Normalize();
                        }

                        // A client sets the aim through ServerUpdateAbilityAim and the server
                        // assigns AimTarget itself. Both also set the local copy.
                        if (World.IsServer == false)
                        {
                            ServerUpdateAbilityAim(aimDir);
                            m_localAimTarget = aimDir;
                        }
                        else
                        {
                            AimTarget = aimDir;
                            m_localAimTarget = aimDir;
                        }
                    }
                }

                firingState.CurrentBeam = SpawnBeam(new Vector3(0, ability.Ability.Details.m_verticalOffset, 0), ability.Ability.Details, EquippedWeaponID, ability.Ability.Details.m_beam);
            }

            if (ability.Ability.Details.m_firePattern != db.m_globalNullEntries.m_firePatternNull)
            {
                // The pattern starts now and fires its first tick at once. AbilityAttack drives it
                // on later ticks.
                firingState.Behaviour = FirePatternBehaviour.CreateBehaviour(db, ability.Ability.Details.m_firePattern);
                firingState.Behaviour.Start(player);
                FireBehaviour(firingState.Behaviour, ability);
            }

            if (ability == weaponAbility)
            {
                Interrupt(100);
            }

            if (ability.Ability.Visuals.m_fireVFX != db.m_globalNullEntries.m_vFXNull)
            {
                // The VFX attaches to the interpolated object when there is one, so it follows the
                // drawn player. Its offset is turned by that object's rotation.
                var position = player.m_position_interpolation != null ? player.m_position_interpolation.GameObject : GameObject;
                var vfx = World.SpawnVFX(position, ability.Ability.Visuals.m_fireVFX, localRotation: ability.Ability.FireVfxRotation, localPosition: position.WorldRotation * ability.Ability.FireVfxOffset);
                if (vfx != null)
                {
                    firingState.FireVfx.Add(vfx);
                }
            }

            // The whole state is stored at once as a nullable struct. AbilityAttack and
            // ResetAbilityFiringState read it back.
            ability.FiringState = firingState;

            GameObject.RaiseEvent(Ability.ActivatedEvent, new Ability.ActivatedEventArgs(ability.Ability, player));

            // Charges is changed here without the ConsumableCharges setter, so the HUD count is
            // pushed directly. Weapon and equipment slots have null Charges and are not touched.
            if (ability.Charges != null)
            {
                ability.Charges -= 1;

                if (player.IsLocalPlayer)
                {
                    hudUIBridge?.SetConsumableButtonQuantity((int) ability.Charges);
                }
            }
        }

        /// <summary>
        /// Returns true while the firing duration runs. After it, firing resources are released and
        /// the cooldown is cut by the overrun. Duration 2 s, elapsed 2.1 s and cooldown 3 s give
        /// 2.9 s to SetCooldown. An overrun longer than the cooldown makes the value non-positive,
        /// and the slot goes straight to Ready.
        /// </summary>
        private bool CheckAbilityDuration(AbilityInfo ability)
        {
            var time = GetAbilityElapsedTime(ability);

            if (time.Seconds > ability.Ability.Duration)
            {
                ResetAbilityFiringState(ability);

                var timeErr = time.Seconds - ability.Ability.Duration;
                var adjustedCooldown = ability.Ability.Details.m_cooldownTime - timeErr;

                SetCooldown(ability, adjustedCooldown);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Only the weapon slot gets an item parameter. The weapon item's type selects a function
        /// from AbilityParamCalculationFuncs, and any result goes to the player. Types without an
        /// entry get nothing.
        /// </summary>
        private void SetAbilityParamters(AbilityInfo ability)
        {
            Item item = null;
            float? parameter = null;

            var db = World.GetDatabaseGame();

            switch (ability.Slot)
            {
                case AbilitySlot.Weapon:
                    item = db.Get(EquippedWeapon.WeaponDef.m_name);
                    if (AbilityParamCalculationFuncs.ContainsKey(item.m_type))
                    {
                        parameter = AbilityParamCalculationFuncs[item.m_type]?.Invoke(ability);
                    }
                    break;
            }

            if (parameter != null)
            {
                player.SetItemParameter(item, parameter.Value);
            }
        }

        /// <summary>
        /// Firing progress from 0 to 1 through GetAbilityPercentage, or 1 in Cooldown.
        /// </summary>
        float GetSMGAbilityParameter(AbilityInfo ability)
        {
            if (ability.AbilityState == AbilityState.Cooldown)
            {
                return 1;
            }

            return GetAbilityPercentage(ability);
        }

        /// <summary>
        /// One firing tick. An ability with a fire pattern fires through FireBehaviour. One without
        /// a pattern, such as a beam or effects only, lets the weapon auto-fire unless
        /// m_doBlockFire is set. m_doForceFire fires even with no target in range.
        /// </summary>
        private void AbilityAttack(AbilityInfo ability)
        {
            var behaviour = ability.FiringState?.Behaviour;
            if (behaviour != null)
            {
                FireBehaviour(behaviour, ability);
            }
            else
            {
                if (!ability.Ability.Details.m_doBlockFire)
                    AutoAttack(ability.Ability.Details.m_doForceFire);
            }
        }

        /// <summary>
        /// The one place where a slot changes state. The player animation is told first. Leaving
        /// Aiming while this slot holds the aim hides it. Then each new state updates the HUD
        /// button, the drone and the aim. duration and start are in milliseconds and are used only
        /// by the Cooldown, Charging and Firing buttons.
        /// </summary>
        private void SetAbilityState(AbilityInfo info, AbilityState newState, uint duration = 0, uint start = 0)
        {
            player.UpdateAnimation_SpecialAbilityState(info.Slot, newState);

            switch (info.AbilityState)
            {
                case AbilityState.Aiming:
                    if (m_localActiveAimAbility == info)
                    {
                        if (player.IsLocalPlayer)
                            HideAimAbility();

                        if (World.IsServer == false)
                        {
                            player.DroneManager?.TryChangeState(CharacterDroneManager.DroneState.Hidden);
                        }
                    }

                    break;
            }

            info.AbilityState = newState;

            switch (newState)
            {
                case AbilityState.Cooldown:
                    if (player.IsLocalPlayer)
                    {
                        hudUIBridge?.SetActionButtonState(info.HudElement, ActionButtonState.Cooldown, duration, start);
                    }

                    // A slot with no ability, or with an aim type, resets the aim on entering
                    // Cooldown. The server zeroes AimTarget, and a client moves the drone to
                    // DeSpawning and sends a zero aim.
                    if (info.Ability == null || info.Ability.Details.m_aimType != AbilityAimType.Off)
                    {
                        if (player.IsLocalPlayer)
                            HideAimAbility();

                        if (World.IsServer == true)
                        {
                            AimTarget = Vector2.Zero;
                        }
                        else
                        {
                            player.DroneManager?.TryChangeState(CharacterDroneManager.DroneState.DeSpawning);
                            m_localAimTarget = Vector2.Zero;
                            ServerUpdateAbilityAim(Vector2.Zero);
                        }
                    }

                    break;
                case AbilityState.Ready:

                    if (player.IsLocalPlayer)
                    {
                        hudUIBridge?.SetActionButtonState(info.HudElement, ActionButtonState.Ready);
                    }

                    // Only the slot holding the aim resets it. This branch reads
                    // info.Ability.Details, so that slot must still have an ability.
                    if (m_localActiveAimAbility == info)
                    {
                        if (info.Ability.Details.m_aimType != AbilityAimType.Off)
                        {
                            if (player.IsLocalPlayer)
                                HideAimAbility();

                            if (World.IsServer == true)
                            {
                                AimTarget = Vector2.Zero;
                            }
                            else
                            {
                                player.DroneManager?.TryChangeState(CharacterDroneManager.DroneState.Hidden);
                                m_localAimTarget = Vector2.Zero;
                                ServerUpdateAbilityAim(Vector2.Zero);
                            }
                        }
                    }

                    break;
                case AbilityState.Aiming:
                    // On the local player, entering Aiming starts from a zero aim. Non-server
                    // peers also show the indicator and put the drone in its aiming state.
                    if (m_localActiveAimAbility == info)
                    {
                        if (info.Ability.Details.m_aimType != AbilityAimType.Off)
                        {
                            if (player.IsLocalPlayer)
                            {
                                if (World.IsServer == true)
                                {
                                    AimTarget = Vector2.Zero;
                                }
                                else
                                {
                                    m_localAimTarget = Vector2.Zero;
                                    ServerUpdateAbilityAim(Vector2.Zero);
                                }
                            }

                            if (World.IsServer == false)
                            {
                                UpdateAimIndicator(info);
                                player.DroneManager?.TryChangeState(CharacterDroneManager.DroneState.Aiming);
                            }
                        }
                    }

                    break;
                case AbilityState.Charging:
                    if (player.IsLocalPlayer)
                    {
                        hudUIBridge?.SetActionButtonState(info.HudElement, ActionButtonState.Charging, duration, start);
                    }

                    if (World.IsServer == false)
                    {
                        if (info.Ability.Details.m_aimType != AbilityAimType.Off)
                            player.DroneManager?.TryChangeState(CharacterDroneManager.DroneState.Charging);
                    }

                    break;
                case AbilityState.Firing:
                    if (player.IsLocalPlayer)
                    {
                        hudUIBridge?.SetActionButtonState(info.HudElement, ActionButtonState.Firing, duration, start);
                    }

                    if (World.IsServer == false)
                    {
                        // The drone's firing animation comes from the ability's visuals record.
                        if (info.Ability.Details.m_aimType != AbilityAimType.Off)
                            player.DroneManager?.TryChangeState(CharacterDroneManager.DroneState.Firing, m_db.Get(info.Ability.Details.m_visuals).m_fireDroneAnimation);
                    }

                    break;
                case AbilityState.Disabled:
                    if (player.IsLocalPlayer)
                    {
                        hudUIBridge?.SetActionButtonState(info.HudElement, ActionButtonState.Disabled);
                    }

                    // A slot that becomes Disabled while aiming clears the aim the same way as
                    // Cooldown, but hides the drone.
                    if (m_localActiveAimAbility == info)
                    {
                        HideAimAbility();
                        player.DroneManager?.TryChangeState(CharacterDroneManager.DroneState.Hidden);

                        if (World.IsServer == true)
                        {
                            AimTarget = Vector2.Zero;
                        }
                        else
                        {
                            player.DroneManager?.TryChangeState(CharacterDroneManager.DroneState.Hidden);
                            m_localAimTarget = Vector2.Zero;
                            ServerUpdateAbilityAim(Vector2.Zero);
                        }
                    }

                    break;
                default: throw new ArgumentOutOfRangeException(nameof(newState), newState, null);
            }
        }

        /// <summary>
        /// Ends the one shared charge: destroys its VFX and clears AbilityInfo, which makes
        /// IsChargingAbility false. StartTime is left as it was.
        /// </summary>
        private void StopAbilityCharge()
        {
            chargingState.ChargeVFX?.Destroy();
            chargingState.AbilityInfo = null;
        }

        /// <summary>
        /// FiringState is a nullable struct, so .Value is a copy. FireVfx is a List reference,
        /// though, so Clear also empties the stored list. The slot clock restarts here, so a
        /// following cooldown counts from this release.
        /// </summary>
        private void ResetAbilityFiringState(AbilityInfo ability)
        {
            if (ability.FiringState != null)
            {
                var firingState = ability.FiringState.Value;
                firingState.CurrentBeam?.GameObject.Destroy();
                firingState.FireVfx.ForEach(x => x.Destroy());
                firingState.FireVfx.Clear();
                
                ability.LastActivateTime = m_networkConnectionTracker.PredictedServerTime;
                GameObject.RaiseEvent(Ability.DeactivatedEvent, new Ability.ActivatedEventArgs(ability.Ability, player));
            }
        }

        /// <summary>
        /// Binds a slot to a new ability. A charge in progress on any slot is stopped, since the
        /// charge state is shared, and firing resources are released. A real ability starts Ready
        /// with LastActivateTime set one cooldown back, so CanActivateAbility's cooldown check
        /// passes at once: a 5 s cooldown puts the clock at now minus 5 s. The null ability entry
        /// leaves the slot Disabled.
        /// </summary>
        private void SwitchAbility(AbilityInfo ability, DBGame.Ability.ID newAbilityID)
        {
            var db = World.GetDatabaseGame();

            if (IsChargingAbility)
            {
                StopAbilityCharge();
            }

            ResetAbilityFiringState(ability);

            Ability model = newAbilityID != db.m_globalNullEntries.m_abilityNull ? new Ability(newAbilityID, db) : null;

            ability.Ability = model;

            if (model != null)
            {
                var cd = Time.FromSeconds(model.Details.m_cooldownTime);
                var elapsed = GetAbilityElapsedTime(ability);
                ability.LastActivateTime = m_networkConnectionTracker.PredictedServerTime - Time.FromSeconds(model.Details.m_cooldownTime);
                SetAbilityState(ability, AbilityState.Ready);
            }
            else
            {
                SetAbilityState(ability, AbilityState.Disabled);
            }
        }

        /// <summary>
        /// Created once, as a child of the interpolated object, and kept disabled until the weapon
        /// ability charges, fires or cools down. Without an interpolation object nothing is
        /// created, and the render update returns early.
        /// </summary>
        private void SetupWeaponFirePositionNode()
        {
            if (m_abilityFirePosNode == null && player != null && player.m_position_interpolation != null)
            {
                m_abilityFirePosNode = player.m_position_interpolation.GameObject.AddGameObject(null, "WeaponFirePos");
                m_abilityFirePosNode.Enabled = false;
            }
        }

        /// <summary>
        /// Keeps the weapon fire pose on the aim while charging, firing or cooling down. As in
        /// FireBehaviour, the origin is raised by the vertical offset and pushed forward along the
        /// aim by the horizontal offset. It reads aimPoint.Item2, so the aim type must be one that
        /// CalculateAimForAbility handles.
        /// </summary>
        private void UpdateWeaponFirePositionNodeOffsets()
        {
            if (weaponAbility.Ability == null || weaponAbility.Ability.Details.m_aimType == AbilityAimType.Off)
                return;

            if (weaponAbility.AbilityState == AbilityState.Firing || weaponAbility.AbilityState == AbilityState.Charging || weaponAbility.AbilityState == AbilityState.Cooldown)
            {
                var absStart = player.GameObject.WorldPosition + Vector3.Up * weaponAbility.Ability.Details.m_verticalOffset;
                var aimPoint = CalculateAimForAbility(weaponAbility.Ability.Details, absStart);

                var correctedStart = absStart + (aimPoint.Item2 * (Vector3.Front * weaponAbility.Ability.Details.m_horizontalOffset));
                SetWeaponFirePositionNodeOffsets(correctedStart, aimPoint.Item2, weaponAbility.Ability.Visuals.m_droneFollowPlayer);
            }
        }

        /// <summary>
        /// Copies the stored pose onto the node each render. The relative offset is added to the
        /// interpolated position, so the node lines up with the drawn player.
        /// </summary>
        private void UpdateWeaponAbilityFirePosNode()
        {
            if (m_abilityFirePosNode == null)
                return;

            if (weaponAbility.AbilityState == AbilityState.Firing || weaponAbility.AbilityState == AbilityState.Charging || weaponAbility.AbilityState == AbilityState.Cooldown)
            {
                m_abilityFirePosNode.Enabled = true;
                m_abilityFirePosNode.WorldPosition = player.m_position_interpolation.GameObject.WorldPosition + m_relativeFirePosition;
                m_abilityFirePosNode.WorldRotation = m_worldFireRotation;
            }
            else
            {
                m_abilityFirePosNode.Enabled = false;
            }
        }

        /// <summary>
        /// Rebuilds everything that depends on the weapon ID: the weapon object, its ability slot,
        /// the fire state, the visuals and the button icon. It then drops the old weapon, shows a
        /// message and raises events. EquippedWeapon is replaced first because SwitchAbility,
        /// UpdateVisuals and the message all read it.
        /// </summary>
        void SwitchEquippedWeapon()
        {
            if (EquippedWeapon != null)
            {
                player.PlayFireStopSound();
            }

            Tordenix.Weapon oldWeapon = EquippedWeapon;

            var db = World.GetDatabaseGame();
            EquippedWeapon = new Tordenix.Weapon(EquippedWeaponID, db);

            SwitchAbility(weaponAbility, EquippedWeapon.WeaponDef.m_ability);

            GameObject.RaiseEvent(Tordenix.Weapon.CollectedEvent, new Tordenix.Weapon.CollectedEventArgs(EquippedWeapon, player));

            // LastFiredTime is set one weapon cooldown back, so the cooldown is already over by
            // the time warm-up lets the first burst start.
            weaponState = new WeaponState()
            {
                LastFiredTime = World.TotalTime.Seconds - EquippedWeapon.WeaponDef.m_cooldownTime,
                WarmUpAmount = 0f,
                Behaviour = FirePatternBehaviour.CreateBehaviour(db, EquippedWeapon.WeaponDef.m_firePattern)
            };

            UpdateVisuals();
            UpdateAbilityBtnIcon(weaponAbility);

            // Spawn old weapon
            if (oldWeapon != null && oldWeapon.WeaponDetail.m_canSpawn)
            {
                // The old weapon drops at one offset from the drop config, and SpawnWeapon checks
                // m_canSpawn again.
                var drops = dropConfig.CalculateDrops(1);
                SpawnWeapon(oldWeapon, drops.First()); //weapon drop on slot 0
            }

            // Notify new weapon picked up.
            if (player.IsLocalPlayer)
            {
                var weaponItem = db.Get(EquippedWeapon.WeaponDef.m_name);

                // Items of type DefaultWeapon get no pickup message.
                if (weaponItem != null && weaponItem.m_type != ItemType.DefaultWeapon)
                {
                    DBGame.Notification.ID notificationId = default;
                    db.Find(NotificationType.WeaponPickedUp, out notificationId);
                    var notification = db.Get(notificationId);

                    MessageData messageData = new InfoMessageData {Config = notification, Info = EquippedWeapon.WeaponDetail.m_title,};

                    hudUIBridge?.AddFeedbackMessage(messageData);
                }
            }

            OnPlayerWeaponChanged?.Invoke(oldWeapon?.WeaponID, EquippedWeaponID);
            TrackItemChange(db.Get(EquippedWeapon.WeaponDef.m_name));
        }

        /// <summary>
        /// Same steps as the weapon switch, without fire state or visuals. The message title comes
        /// from the detail record found by the item's name.
        /// </summary>
        void SwitchEquippedEquipment()
        {
            var oldEquipment = EquippedEquipment;

            var db = World.GetDatabaseGame();
            EquippedEquipment = new Equipment(equippedEquipmentID, db);

            SwitchAbility(equipmentAbility, EquippedEquipment.ItemDef.m_ability);

            World.RaiseEvent(Equipment.CollectedEvent, new Equipment.CollectedEventArgs(EquippedEquipment, player));
            UpdateAbilityBtnIcon(equipmentAbility);

            var equipmentItem = db.Get(equippedEquipmentID);
            DBGame.EquipmentItemDetail.ID cur = default;
            db.Find(equipmentItem.m_name, out cur);
            var equipmentDetail = db.Get(cur);

            // No message is shown when the null equipment is equipped.
            if (player.IsLocalPlayer && equippedEquipmentID != db.m_globalNullEntries.m_equipmentNull)
            {
                DBGame.Notification.ID notificationId = default;
                db.Find(NotificationType.EquipmentPickedUp, out notificationId);
                var notification = db.Get(notificationId);

                MessageData messageData = new InfoMessageData {Config = notification, Info = equipmentDetail.m_title,};
                hudUIBridge?.AddFeedbackMessage(messageData);
            }

            // Spawn old equipment
            if (oldEquipment != null && oldEquipment.ItemDef.m_canSpawn)
            {
                var drops = dropConfig.CalculateDrops(1);
                SpawnEquipment(oldEquipment, drops.First());
            }

            OnPlayerEquipmentChanged?.Invoke(oldEquipment?.ItemID, EquippedEquipmentID);
            TrackItemChange(db.Get(EquippedEquipment.ItemDef.m_name));
        }

        /// <summary>
        /// Rebuilds the consumable slot. The old charge count is read before SwitchAbility. Clients
        /// update the icon and show a message, while the server zeroes the charges and drops one
        /// pickup per old charge: 3 charges give CalculateDrops(3) and three pickups.
        /// </summary>
        void SwitchEquippedConsumable(DBGame.Consumable.ID oldConsumableID, DBGame.Consumable.ID newConsumableID)
        {
            var db = World.GetDatabaseGame();

            Consumable oldConsumable = EquippedConsumable;
            uint oldCharges = consumableAbility?.Charges ?? 0;

            EquippedConsumable = new Consumable(newConsumableID, db);
            SwitchAbility(consumableAbility, EquippedConsumable.Def.m_ability);

            World.RaiseEvent(Consumable.CollectedEvent, new Consumable.CollectedEventArgs(EquippedConsumable, player));

            if (SceneExtentions.IsServer(World) == false)
            {
                UpdateAbilityBtnIcon(consumableAbility);

                var consumableItem = db.Get(newConsumableID);
                var itemId = consumableItem.m_name;

                if (player.IsLocalPlayer)
                {
                    if (newConsumableID != db.m_globalNullEntries.m_consumableNull)
                    {
                        DBGame.ConsumableDetail.ID cur = default;
                        var found = db.Find(consumableItem.m_name, out cur);
                        var consumableDetail = db.Get(cur);

                        DBGame.Notification.ID notificationId = default;
                        db.Find(NotificationType.ConsumablePickedUp, out notificationId);
                        var notification = db.Get(notificationId);

                        MessageData messageData = new InfoMessageData {Config = notification, Info = consumableDetail.m_title,};
                        hudUIBridge?.AddFeedbackMessage(messageData);
                    }
                }
            }
            else
            {
                // Assigning through ConsumableCharges runs its setter. PickupConsumable adds its
                // charge after this returns.
                ConsumableCharges = 0;

                if (oldConsumable != null && oldConsumable.Det.m_canSpawn)
                {
                    var drops = dropConfig.CalculateDrops((int) oldCharges).ToList();

                    for (int i = 0; i < oldCharges; i++)
                    {
                        SpawnConsumable(oldConsumable, drops[i]);
                    }
                }
            }

            OnPlayerConsumableChanged?.Invoke(oldConsumableID, newConsumableID);
            TrackItemChange(db.Get(EquippedConsumable.Def.m_name));
        }

        /// <summary>
        /// Tracks only the local player's items, and skips the null item, which it recognises by
        /// name.
        /// </summary>
        void TrackItemChange(Item item)
        {
            var db = World.GetDatabaseGame();
            if (player.IsLocalPlayer && item.m_name != db.Get(db.m_globalNullEntries.m_itemNull).m_name)
            {
                var gameTracking = World.GetGlobalComponent<GameTrackingComponent>();
                gameTracking.TrackAggregatePickedItem(item.m_name);
            }
        }

        /// <summary>
        /// The drop offset is negated, turned by the player's rotation and snapped to the ground.
        /// The pickup object is named from a prefix plus the item name and carries the ID to equip.
        /// </summary>
        private void SpawnWeapon(Tordenix.Weapon weapon, Vector3 dropOffset)
        {
            if (weapon.WeaponDetail.m_canSpawn == false)
            {
                return;
            }

            dropOffset = -dropOffset;

            var rotatedOffset = GameObject.WorldRotation * dropOffset;

            collisionProvider.SnapCoordToGround(GameObject.WorldPosition + rotatedOffset, out var snappedPos, 500, -500);

            var go = PickupSpawnerUtils.SpawnObject("weaponPickup" + weapon.WeaponDef.m_name, World, snappedPos);
            var pickup = go.AddComponent<WeaponPickupComponent>();
            pickup.WeaponID = weapon.WeaponID;
        }

        private void SpawnEquipment(Equipment equipment, Vector3 dropOffset)
        {
            if (equipment.ItemDef.m_canSpawn == false)
            {
                return;
            }

            dropOffset = -dropOffset;

            var rotatedOffset = GameObject.WorldRotation * dropOffset;

            collisionProvider.SnapCoordToGround(GameObject.WorldPosition + rotatedOffset, out var snappedPos, 500, -500);

            var go = PickupSpawnerUtils.SpawnObject("equipmentPickup" + equipment.ItemDef.m_name, World, snappedPos);
            var pickup = go.AddComponent<EquipmentPickupComponent>();
            pickup.EquipmentItemID = equipment.ItemID;
        }

        private void SpawnConsumable(Consumable oldConsumable, Vector3 dropLocation)
        {
            if (oldConsumable.Det.m_canSpawn == false)
            {
                return;
            }

            // Rotating and then negating gives the same point as SpawnWeapon's negate and then
            // rotate, because a rotation is linear.
            dropLocation = GameObject.WorldRotation * dropLocation;
            dropLocation = -dropLocation; // Snap posistion requires reversed

            collisionProvider.SnapCoordToGround(GameObject.WorldPosition + dropLocation, out var snappedPos, 500, -500);

            var go = PickupSpawnerUtils.SpawnObject("consumablePickup" + oldConsumable.Def.m_name, World, snappedPos);
            var pickup = go.AddComponent<ConsumablePickupComponent>();
            pickup.ConsumableID = oldConsumable.ID;
        }

        /// <summary>
        /// Activating an aimed ability first fixes its aim, using the default aim when the player
        /// never steered, and writes it to AimTarget, the local copy and the server. A TouchPoint
        /// or StickPoint aim is then locked and its slot recorded as active, so aim input is
        /// ignored until HideAimAbility clears the lock.
        /// </summary>
        void OnAbilityInteraction(AbilityInfo ability)
        {
            if (player.HasAuthority == false)
            {
                return;
            }

            if (CanCancelAbility(ability))
            {
                ClientDeactivateAbility(ability.Slot);
            }
            else

            if (CanActivateAbility(ability))
            {      
                if (ability.Ability != null && ability.Ability.Details.m_aimType != AbilityAimType.Off)
                {
                    var actualAim = AimTarget;
                    if (actualAim.IsZero)
                    {
                        actualAim = CalculateDefaultAim(ability.Ability.Details, player.GameObject.WorldPosition + Vector3.Up * ability.Ability.Details.m_verticalOffset);
                    }

                    AimTarget = actualAim;
                    m_localAimTarget = actualAim;
                    ServerUpdateAbilityAim(actualAim);

                    if (IsAimChangingBlocked(AbilityState.Charging, ability.Ability.Details.m_aimType))
                    {
                        m_aimChangeBlocked = true;
                        m_localActiveAimAbility = ability;
                    }
                }

                ClientActivateAbility(ability.Slot);
            }
        }

        /// <summary>
        /// The HUD listens only once it is shown, after the player's creation set up its buttons: each slot's icon,
        /// and the state of a ready one, go again (a cooldown goes each frame).
        /// </summary>
        void OnSharedBridgeReady()
        {
            foreach (var ability in new[] { weaponAbility, equipmentAbility, consumableAbility })
            {
                UpdateAbilityBtnIcon(ability);
                if (player.IsLocalPlayer && ability.AbilityState == AbilityState.Ready)
                    hudUIBridge?.SetActionButtonState(ability.HudElement, ActionButtonState.Ready);
            }
        }

        /// <summary>
        /// Local player only. A slot without an ability sends its disabled icon name and aim type
        /// Off.
        /// </summary>
        void UpdateAbilityBtnIcon(AbilityInfo ability)
        {
            if (player.IsLocalPlayer)
            {
                var bridge = hudUIBridge;
                if (bridge == null)
                    return;

                bridge.SetActionButton(ability.HudElement, ability.Ability?.Visuals?.m_iconID ?? ability.DisabledIconName, ability.Ability?.Details?.m_aimType ?? AbilityAimType.Off);
            }
        }

        /// <summary>
        /// Interrupts the slot only when CanCancelAbility allows it.
        /// </summary>
        private void ClientDeactivateAbility(AbilitySlot abilitySlot)
        {
            var ability = AbilityFromSlot(abilitySlot);

            if (ability != null)
            {
                if (CanCancelAbility(ability))
                {
                    InterruptAbility(ability.Slot);
                }
            }
        }

        /// <summary>
        /// Remote call: a call on the authority also runs on the other side, where
        /// ServerActivateAbility starts the ability. One made elsewhere is dropped.
        /// </summary>
        [Remote(RemoteAttribute.Permission.Authority, RemoteAttribute.Permission.Remote, true)]
        private void ClientActivateAbility(AbilitySlot abilitySlot)
        {
            var call = this.RemoteCall();
            if (call.CheckAndInvoke(abilitySlot) == false && call.ShouldInvoke)
                return;

            // A slot without an ability gets no sound, no tracking and no server activation.
            var ability = AbilityFromSlot(abilitySlot);

            if (ability?.Ability == null || ability.Ability.Details == null)
                return;

            var gameTracking = World.GetGlobalComponent<GameTrackingComponent>();
            var db = World.GetDatabaseGame();

            string itemId;
            Item item;

            // The item lookup needs the matching equipped object to exist. The item picks the use
            // sound and, on the local player, the name tracked for ability use.
            switch (abilitySlot)
            {
                case AbilitySlot.Weapon:
                    item = db.Get(EquippedWeapon.WeaponDef.m_name);
                    itemId = item.m_name;
                    break;
                case AbilitySlot.Equipment:
                    item = db.Get(EquippedEquipment.ItemDef.m_name);
                    itemId = item.m_name;
                    break;
                case AbilitySlot.Consumable:
                    item = db.Get(EquippedConsumable.Def.m_name);
                    itemId = item.m_name;
                    break;
                default:
                    item = null;
                    itemId = string.Empty;
                    break;
            }

            player.PlayUseItemSound(item);

            //track ability usage
            if (player.IsLocalPlayer)
            {
                gameTracking.TrackAggregateAbilityUsed(itemId);
            }

            ServerActivateAbility(abilitySlot);
        }

        /// <summary>
        /// Starts the ability. With a charging time it enters Charging and takes the one shared
        /// charge state; otherwise it enters Firing and fires at once. The HUD firing duration
        /// comes from the beam, else the fire pattern, else the first activated effect, else 0: a
        /// 1.5 s beam gives 1500 ms.
        /// </summary>
        private void ServerActivateAbility(AbilitySlot abilitySlot)
        {
            var ability = AbilityFromSlot(abilitySlot);

            if (ability?.Ability == null || ability.Ability.Details == null)
                return;

            var chargingTime = ability?.Ability?.Details?.m_chargingTime;
            var chargingTimeFloat = chargingTime ?? 0;

            if (chargingTimeFloat > 0)
            {
                chargingState.AbilityInfo = ability;
                chargingState.StartTime = m_networkConnectionTracker.PredictedServerTime;
                var time = (uint) GameMath.RoundInt(ability.Ability.Details.m_chargingTime * 1000);
                SetAbilityState(ability, AbilityState.Charging, time);

                var db = World.GetDatabaseGame();
                // The charge VFX attaches to the fire node, so it is skipped when the node was
                // never created.
                if (ability.Ability.Visuals.m_chargeVFX != db.m_globalNullEntries.m_vFXNull && AbilityFirePosNode != null)
                {
                    chargingState.ChargeVFX = World.SpawnVFX(AbilityFirePosNode, ability.Ability.Visuals.m_chargeVFX, "ChargingVFX");
                }
            }
            else
            {
                uint time = 0;

                var db = World.GetDatabaseGame();

                if (db.m_globalNullEntries.m_beamNull != ability.Ability.Details.m_beam)
                {
                    var beam = db.Get(ability.Ability.Details.m_beam);
                    time = (uint) GameMath.RoundInt(beam.m_duration * 1000);
                }
                else
                {
                    if (db.m_globalNullEntries.m_firePatternNull != ability.Ability.Details.m_firePattern)
                    {
                        var firePattern = db.Get(ability.Ability.Details.m_firePattern);
                        time = (uint) GameMath.RoundInt(firePattern.m_duration * 1000);
                    }
                    else
                    {
                        if (ability.Ability.ActivatedEffects.Count > 0)
                        {
                            var effect = ability.Ability.ActivatedEffects[0];
                            time = (uint) GameMath.RoundInt(effect.m_duration * 1000);
                        }
                    }
                }

                SetAbilityState(ability, AbilityState.Firing, time);


                FireAbility(ability);
            }

            // Raised for every slot's activation, carrying the current weapon ID.
            World.RaiseEvent(GameTrackingComponent.UsedWeaponAbility, new GameTrackingComponent.WeaponShootEventArgs(player, null, equippedWeaponID, 0, false));
        }

        private void OnPlayerTargetChanged(ITarget oldtarget, ITarget newtarget)
        {
        }

        /// <summary>
        /// Maps a slot to its AbilityInfo. Any other enum value throws.
        /// </summary>
        private AbilityInfo AbilityFromSlot(AbilitySlot abilitySlot)
        {
            switch (abilitySlot)
            {
                case AbilitySlot.Weapon: return weaponAbility;
                case AbilitySlot.Consumable: return consumableAbility;
                case AbilitySlot.Equipment: return equipmentAbility;
            }

            throw new ArgumentOutOfRangeException(nameof(abilitySlot), abilitySlot, null);
        }

        /// <summary>
        /// Teardown on death, in this order: release firing resources, end a charge back to Ready,
        /// stop the fire sound, unsubscribe, hide the node, drop the items, clear the local HUD and
        /// remove this component. One drop offset is asked for per item, with each consumable
        /// charge counted, and they are used in the order weapon, charges, equipment. A weapon, 2
        /// charges and equipment give 4 offsets, and the equipment uses the fourth.
        /// </summary>
        private void OnPlayerDied(Player player, DamageSource? source)
        {
            if (weaponAbility.AbilityState == AbilityState.Firing)
            {
                ResetAbilityFiringState(weaponAbility);
            }

            if (consumableAbility.AbilityState == AbilityState.Firing)
            {
                ResetAbilityFiringState(consumableAbility);
            }

            if (equipmentAbility.AbilityState == AbilityState.Firing)
            {
                ResetAbilityFiringState(equipmentAbility);
            }

            if (IsChargingAbility)
            {
                var ci = chargingState.AbilityInfo;
                StopAbilityCharge();
                SetAbilityState(ci, AbilityState.Ready);
            }

            player.PlayFireStopSound();

            player.Died -= OnPlayerDied;

            if (m_abilityFirePosNode != null)
            {
                m_abilityFirePosNode.Enabled = false;
            }

            // Items whose m_canSpawn is false are still counted; their offsets are used up, but
            // the Spawn methods return without spawning.
            var drops = dropConfig.CalculateDrops((EquippedWeapon != null ? 1 : 0) + (EquippedEquipment != null ? 1 : 0) + (EquippedConsumable != null ? (int) ConsumableCharges : 0));
            var dropEnumerator = drops.GetEnumerator();

            if (EquippedWeapon != null)
            {
                World.RaiseEvent(GameTrackingComponent.WeaponDropped, new GameTrackingComponent.WeaponDroppedArgs(EquippedWeapon.WeaponDef, GameObject.WorldPosition.X, GameObject.WorldPosition.Z, player));
                dropEnumerator.MoveNext();
                SpawnWeapon(EquippedWeapon, dropEnumerator.Current);
            }

            if (EquippedConsumable != null)
            {
                // The WeaponDropped event is also raised for the consumable and the equipment,
                // each with its own definition.
                World.RaiseEvent(GameTrackingComponent.WeaponDropped, new GameTrackingComponent.WeaponDroppedArgs(EquippedConsumable.Def, GameObject.WorldPosition.X, GameObject.WorldPosition.Z, player));

                for (int i = 0; i < ConsumableCharges; i++)
                {
                    dropEnumerator.MoveNext();
                    SpawnConsumable(EquippedConsumable, dropEnumerator.Current);
                }
            }

            if (EquippedEquipment != null)
            {
                World.RaiseEvent(GameTrackingComponent.WeaponDropped, new GameTrackingComponent.WeaponDroppedArgs(EquippedEquipment.ItemDef, GameObject.WorldPosition.X, GameObject.WorldPosition.Z, player));
                dropEnumerator.MoveNext();
                SpawnEquipment(EquippedEquipment, dropEnumerator.Current);
            }

            dropEnumerator.Dispose();

            // The equipped IDs and charges are unchanged here, so only slots that held a real item
            // are cleared on the local HUD.
            if (player.IsLocalPlayer)
            {
                if (HasWeapon)
                {
                    weaponAbility.Ability = null;
                    UpdateAbilityBtnIcon(weaponAbility);
                }

                if (HasConsumable)
                {
                    consumableAbility.Ability = null;
                    UpdateAbilityBtnIcon(consumableAbility);
                    hudUIBridge?.SetConsumableButtonQuantity(0);
                }

                if (HasEquipment)
                {
                    equipmentAbility.Ability = null;
                    UpdateAbilityBtnIcon(equipmentAbility);
                }

                aimIndicatorManager?.HideAllIndicators();
            }

            GameObject.RemoveComponent<EquipmentComponent>();
            return;
        }

        /// <summary>
        /// Needs an ability, charges left or unlimited, Ready or Aiming, and the full cooldown
        /// since LastActivateTime. With a 3 s cooldown and 2.5 s elapsed, it refuses.
        /// </summary>
        bool CanActivateAbility(AbilityInfo info)
        {
            return info.Ability != null && (info.Charges == null || info.Charges != 0) && (info.AbilityState == AbilityState.Ready || info.AbilityState == AbilityState.Aiming) &&
                   GetAbilityElapsedTime(info).Seconds >= info.Ability.Details.m_cooldownTime;
        }

        private bool CanCancelAbility(AbilityInfo info)
        {
            return false;
        }

        /// <summary>
        /// Picks the world point the HUD aim is about, one unit above the focal point by default.
        /// TouchPoint uses the ground-snapped aim point, and stick aims add the aim vector on the
        /// ground plane: Sizzle.XXY.WithY(0f) turns aim (0.3, -0.8) into the offset (0.3, 0, -0.8).
        /// The point is then projected using the screen size.
        /// </summary>
        private void UpdateHudAimTarget(AbilityInfo ability)
        {
            var shootTarget = player.FocalPoint + Vector3.Up;

            if (ability != null && ability.Ability != null)
            {
                switch (ability.Ability.Details.m_aimType)
                {
                    case AbilityAimType.Off: break;
                    case AbilityAimType.TouchPoint:
                        var maxRange = ability.Ability.Details.m_range;
                        var minRange = ability.Ability.Details.m_minRange;
                        var aimPoint = CalculateFireWorldPoint(minRange, maxRange, AimTarget, player.WorldPosition + Vector3.Up * ability.Ability.Details.m_verticalOffset, out var _);
                        shootTarget = aimPoint ?? player.FocalPoint + Vector3.Up;
                        break;
                    case AbilityAimType.StickPoint:
                    case AbilityAimType.StickInvertedPoint:
                        shootTarget = player.FocalPoint + AimTarget.Sizzle.XXY.WithY(0f);
                        break;
                    default: break;
                }
            }

            World.MainCamera.WorldToScreen(shootTarget, new Vector2(RenderTarget.ScreenRenderTarget.Width, RenderTarget.ScreenRenderTarget.Height));
        }

        /// <summary>
        /// Shows the indicator for the active aim slot. It hides it when there is no aimed ability
        /// or no active slot, when the aim is frozen, when the slot is cooling down, or when the
        /// visuals have no aim VFX. The origin and drone offset are worked out as for the fire
        /// node, but from the interpolated position.
        /// </summary>
        void UpdateAimIndicator(AbilityInfo ability)
        {
            var db = World.GetDatabaseGame();

            if (ability == null || ability.Ability == null || ability.Ability.Details == null || ability.Ability.Details.m_aimType == AbilityAimType.Off)
            {
                aimIndicatorManager.m_activeAimIndicator?.SetHidden();
                return;
            }

            if (m_localActiveAimAbility == null)
            {
                aimIndicatorManager.m_activeAimIndicator?.SetHidden();
                return;
            }

            if (IsAimChangingBlocked() || ability.AbilityState == AbilityState.Cooldown)
            {
                aimIndicatorManager.m_activeAimIndicator?.SetHidden();
                return;
            }

            var abilityVisual = db.Get(ability.Ability.Details.m_visuals);
            if (abilityVisual == null || abilityVisual.m_aimVFX == String.Empty)
            {
                aimIndicatorManager.m_activeAimIndicator?.SetHidden();
                return;
            }

            aimIndicatorManager.ActivateIndicator(abilityVisual.m_aimVFX);
            aimIndicatorManager.m_activeAimIndicator?.SetActive();

            var correctedStart = player.m_position_interpolation.GameObject.WorldPosition + Vector3.Up * ability.Ability.Details.m_verticalOffset;
            var aimPoint = CalculateAimForAbility(ability.Ability.Details, correctedStart);

            if (aimPoint != null)
            {
                correctedStart = correctedStart + (aimPoint.Item2 * (Vector3.Front * ability.Ability.Details.m_horizontalOffset));
                player.DroneManager?.SetLocalOffsetAndRotation(correctedStart - player.m_position_interpolation.GameObject.WorldPosition, true);

                switch (ability.Ability.Details.m_aimType)
                {
                    case AbilityAimType.StickPoint:
                    case AbilityAimType.StickInvertedPoint:
                        // Stick aims show a direction. TouchPoint shows the ground point together
                        // with its on-ground flag.
                        aimIndicatorManager.m_activeAimIndicator?.SetAimDirection(correctedStart, aimPoint.Item2, ability.Ability.Details);
                        break;
                    case AbilityAimType.TouchPoint:
                        aimIndicatorManager.m_activeAimIndicator?.SetAimPoint(correctedStart, aimPoint.Item1, ability.Ability.Details, aimPoint.Item4);
                        break;
                }
            }
        }

        /// <summary>
        /// Gives a per-tick value for a slot. AbilityParamCalculationFuncs keys these functions by
        /// item type.
        /// </summary>
        delegate float CalculateAbilityParameterDelegate(AbilityInfo ability);

        private Dictionary<ItemType, CalculateAbilityParameterDelegate> AbilityParamCalculationFuncs;

        /// <summary>
        /// Weapon auto-fire state, replaced on each weapon switch. LastFiredTime is the
        /// World.TotalTime second when the last burst started. WarmUpAmount is seconds of warm-up,
        /// from 0 to m_warmUpTime.
        /// </summary>
        struct WeaponState
        {
            public float LastFiredTime;
            public float WarmUpAmount;
            public FirePatternBehaviour Behaviour;
        }

        /// <summary>
        /// Wraps a VFX spawn task. Destroy removes the spawned object if the task has finished,
        /// cancels the task while it is still pending, and does nothing once it has been cancelled.
        /// </summary>
        struct TransientVFX
        {
            public System.Threading.Tasks.Task<GameObject> SpawnTask;
            public System.Threading.CancellationTokenSource CancellationTokenSource;

            public TransientVFX(System.Threading.Tasks.Task<GameObject> spawnTask, System.Threading.CancellationTokenSource cancellationTokenSource)
            {
                SpawnTask = spawnTask;
                CancellationTokenSource = cancellationTokenSource;
            }

            /// <summary>
            /// Creates its own token source and wraps the task with it, so Destroy can cancel a
            /// spawn that is still pending.
            /// </summary>
            public TransientVFX(System.Threading.Tasks.Task<GameObject> spawnTask) : this()
            {
                CancellationTokenSource = new System.Threading.CancellationTokenSource();
                SpawnTask = spawnTask.WithCancellation(cancellationToken: CancellationTokenSource.Token);
            }

            public void Destroy()
            {
                if (SpawnTask.IsCanceled == false)
                {
                    if (SpawnTask.IsCompleted)
                    {
                        SpawnTask.Result?.Destroy();
                    }
                    else
                    {
                        CancellationTokenSource.Cancel();
                    }
                }
            }
        }

        /// <summary>
        /// The one charge in progress across all slots. AbilityInfo is null when no charge is
        /// running.
        /// </summary>
        struct ChargingState
        {
            public AbilityInfo AbilityInfo;
            public Time StartTime;
            public GameObject ChargeVFX;
        }

        private ChargingState chargingState;
        private DBGame.Weapon.ID equippedWeaponID;
        private DBGame.EquipmentItem.ID equippedEquipmentID;
        private DBGame.Consumable.ID equippedConsumableID;


        /// <summary>
        /// m_serverAimTarget is the synced value behind AimTarget. m_localAimTarget is the
        /// authority's own input, and other peers mirror the synced value into it.
        /// </summary>
        protected Vector2 m_serverAimTarget;
        protected Vector2 m_localAimTarget;

        /// <summary>
        /// The slot currently holding the aim, at most one. m_aimChangeBlocked is set only when a
        /// TouchPoint or StickPoint aim is activated, and only HideAimAbility clears it.
        /// </summary>
        AbilityInfo m_localActiveAimAbility;
        bool m_aimChangeBlocked;

        WeaponState weaponState;
        AbilityInfo weaponAbility = null;
        AbilityInfo consumableAbility = null;
        AbilityInfo equipmentAbility = null;
        Player player;
        AudioControlComponent audio;
        EffectManagerComponent effectsManager = null;
        GameBridgeComponent hudUIBridge;
        CharacterAimIndicatorManager aimIndicatorManager;
        DropConfig dropConfig;
        NetworkConnectionTracker m_networkConnectionTracker;
        ICollisionHandler collisionProvider;
        Database m_db;
    }
}
