/*
 * Lets one living player at a time claim a piece of gear on the server by staying inside a
 * circular volume until a timer runs out. Each subclass supplies a PickupImpl that decides who may
 * take the item, whether this is the player's first pickup, and how the item is equipped. The
 * subclass must set impl and the item fields and then call InitPickup, which loads the timings and
 * radius from the game database and spawns a hidden visual. SolveServerEntry claims the first
 * eligible player and starts the timer, or finishes it at once. SolveServerExit and UpdateState
 * release that player. FinishTimer equips the item, reports sponsor score, raises GearPickedUp and
 * destroys the object.
 */
using Ixtarex.Aspects;
using Ixtarex.Engine;

using Ixtarex.Templates;

using System;
using System.ComponentModel;

using UserInterface.BridgeTypes;

using DBGame;

using TORBELIX.sim.Interactables;
using SharedComponents.UserInterface;
using Game;

namespace TORBELIX.sim.Interactables
{
    [Ixtarex.Engine.Component("Interactables/Gear Pickup", false)]
    public abstract class GearPickupComponent : CircularInteractableVolume, ISettableVisiblity, ISponsorAction
    {
        /// <summary>
        /// Per-item strategy: SolveServerEntry calls CanPickup to filter nearby players and
        /// IsFirstPickup to choose the timer length, and FinishTimer calls Equip on the claiming
        /// player.
        /// </summary>
        protected abstract class PickupImpl
        {
            public abstract void Equip(Player player);
            public abstract bool IsFirstPickup(Player player);
            public abstract bool CanPickup(Player player);
        };

        public enum ItemType
        {
            None = 0,
            Weapon,
            Consumable,
            Equipment
        }

        public delegate void GearPickedUpDelegate(GearPickupComponent gearPickup);

        public event GearPickedUpDelegate GearPickedUp;

        public override float Delay { get; set; } = 0f;
        public override float Cooldown { get; set; } = 5f;
        /// <summary>
        /// Browsable(false) hides these fixed interaction settings from property grids.
        /// </summary>
        [Browsable(false)]
        public override bool OneTimeUse { get; set; } = true;
        [Browsable(false)]
        public override bool ResetTimeOnSuspend { get; set; } = true;
        [Browsable(false)]
        public override int InteractorsCount { get; set; } = 1;
        [Browsable(false)]
        public override bool ContinuousTrigger { get; set; } = false;

        [TemplateIgnore(true)]
        public Rarity Rarity { get; protected set; }

        /// <summary>
        /// Read from the game database's global line-of-sight settings on every access.
        /// </summary>
        public bool CanBeOccludedByTerrain => DatabaseGameExtensions.GetDatabaseGame(World).m_globalLineOfSightSettings.m_pickups;

        public Vector3 FocalPoint => WorldPosition;

        public GameObject RarityFX;
        public GameObject BasePickup;

        protected PickupImpl impl;

        /// <summary>
        /// The synced setter goes through NotifySet. The 2-second default holds only until
        /// InitPickup replaces it with the standard pickup time.
        /// </summary>
        [SyncReliable(false, -1, SyncAttribute.DirtyAttributeMode.Inherited, null)]
        public override float InteractionTimer { get => interactionTimer; set => NotifySet(ref interactionTimer, value, "InteractionTimer"); }
        private float interactionTimer = 2.000f;

        public uint AiPriority
        {
            get; protected set;
        }

        protected string itemName;

        protected string itemTitle;

        protected string visualMesh;

        protected uint itemLevel;

        private GameObject spawnedVisualObject;
        /// <summary>
        /// False when no visual has been spawned.
        /// </summary>
        public bool IsVisible => spawnedVisualObject?.Enabled ?? false;

        /// <summary>
        /// The player currently claiming the pickup. Null means the pickup is free, and only one
        /// player can hold it at a time.
        /// </summary>
        private Player affectee = null;
        [Browsable(false)]
        public string CreatedByID { get; set; }
        [Browsable(false)]
        public string CreatedForID { get; set; }
        [Browsable(false)]
        public int CreateScore { get; set; }
        [Browsable(false)]
        public int SuccessScore { get; set; }
        [Browsable(false)]
        public AddSponsorScoreDelegate AddSponsorScore { get; set; }

        /// <summary>
        /// Loaded by InitPickup from m_timeWhenEmpty and m_time. The first value applies when impl
        /// reports a first pickup.
        /// </summary>
        private float firstPickupTime;
        private float standardPickupTime;

        public virtual DBGame.Weapon.ID? WeaponID { get => null; set { } }
        public virtual DBGame.EquipmentItem.ID? EquipmentItemID { get => null; set { } }
        public virtual DBGame.Consumable.ID? ConsumableID { get => null; set { } }

        public void SetVisibility(bool visible)
        {
            if (spawnedVisualObject != null)
            {
                spawnedVisualObject.Enabled = visible;
            }
        }

        protected override void UpdateState(State state)
        {
            base.UpdateState(state);

            // Releasing the player once the timer finishes or is suspended clears their
            // interaction display and lets SolveServerEntry choose again.
            if (affectee != null && (state == State.Finished || state == State.Suspended))
            {
                ClearAffectee();
            }
        }

        /// <summary>
        /// Claiming happens only on the server, so client entry does nothing.
        /// </summary>
        protected override void SolveClientEntry()
        {
        }

        protected override void SolveServerEntry()
        {
            // While a player holds the claim, every other player is ignored.
            if (affectee != null)
            {
                return;
            }

            // The coarse proximity query may return players outside the volume, so IsInZone does
            // the exact check. The break below stops the loop after the first qualifying player.
            foreach (Player player in spatialStructure.FindWithinCoarseProximity<Player>(GameObject.WorldPosition, Radius))
            {
                if (!player.IsAlive || !IsInZone(player) || !PlayerCanPickup(player))
                {
                    continue;
                }

                affectee = player;

                float pickupTime = IsFirstPickup(player) ? firstPickupTime : standardPickupTime;
                // A zero or negative time equips the item at once, with no countdown and no
                // interaction display for the player.
                if (pickupTime <= 0f)
                {
                    FinishTimer();
                }
                else
                {
                    // The duration is stored before StartTimer so the countdown uses the chosen
                    // time. The player is sent the type, duration, level, name and title.
                    InteractionTimer = pickupTime;

                    affectee.SetInteractionTypeServer(InteractionType, pickupTime, itemLevel, itemName, itemTitle);
                    StartTimer();
                }

                break;
            }
        }

        protected override void SolveServerExit()
        {
            if (affectee != null)
            {
                if (!IsInZone(affectee))
                {
                    ClearAffectee();
                }

                // The timer is suspended only if it is actually running, meaning it is neither
                // idle nor already suspended.
                if (affectee == null && currentState != State.Idle && currentState != State.Suspended)
                {
                    SuspendTimer();
                }

            }
        }

        protected override void OnCreate()
        {
            base.OnCreate();

            // Creation score is reported once, only if a callback is assigned.
            AddSponsorScore?.Invoke(this, CreateScore);

            // The spawn position is passed through the placement manager's validation before the
            // pickup settles there.
            SetWorldPosition(GearPlacementManagerComponent.ValidateGearPosition(WorldPosition));
        }

        protected override void OnDestroy()
        {
            DespawnVisuals();
            base.OnDestroy();
        }

        protected override void FinishTimer()
        {
            impl.Equip(affectee);

            // Success score is awarded only when the picker's ID matches CreatedForID under
            // ordinal comparison.
            if (string.Compare(affectee?.ID, CreatedForID, StringComparison.Ordinal) == 0)
            {
                AddSponsorScore?.Invoke(this, SuccessScore);
            }

            visualMesh = string.Empty;

            GearPickedUp?.Invoke(this);

            base.FinishTimer();
            // The pickup is removed after a single successful claim.
            GameObject.Destroy();
        }

        /// <summary>
        /// visualMesh must already be set, because SpawnVisuals loads the mesh from it.
        /// </summary>
        protected void InitPickup(PickupDetail pickupDetails)
        {
            Database databaseGame = DatabaseGameExtensions.GetDatabaseGame(World);
            firstPickupTime = databaseGame.m_globalPickupConfigs.m_timeWhenEmpty;
            standardPickupTime = databaseGame.m_globalPickupConfigs.m_time;
            InteractionTimer = standardPickupTime;
            Radius = databaseGame.m_globalPickupConfigs.m_gearRadius;
            SpawnVisuals(pickupDetails);
        }

        private bool IsFirstPickup(Player player)
        {
            return impl.IsFirstPickup(player);
        }

        private void ClearAffectee()
        {
            // Resets the player's interaction to None with zero time and level.
            affectee.SetInteractionTypeServer(InteractionType.None, 0f, 0u, "Chest");
            affectee = null;
        }

        private void DespawnVisuals()
        {
            if (spawnedVisualObject != null)
            {
                spawnedVisualObject.Destroy();
                spawnedVisualObject = null;
            }

            RarityFX?.Destroy();
            BasePickup?.Destroy();

            RarityFX = null;
            BasePickup = null;
        }

        private void SpawnVisuals(PickupDetail pickupDetails)
        {
            // The mesh is scaled uniformly. For example, an m_pickupScale of 1.5 gives a scale of
            // (1.5, 1.5, 1.5).
            spawnedVisualObject = GameObject.AddGameObjectFromFile(visualMesh);
            spawnedVisualObject.LocalScale = Vector3.One * pickupDetails.m_pickupScale;

            GearPlacementManagerComponent.OnSpawn(GameObject);

            // The visual starts hidden and shows only after SetVisibility(true) is called.
            SetVisibility(false);
        }

        private bool PlayerCanPickup(Player player)
        {
            return impl.CanPickup(player);
        }
    }
}
