/*
 * Binds one player at a time to a chest interaction around IdealStandingSpot. On the server,
 * SolveServerEntry picks the first eligible player inside Radius, stores it as ServerAffectee,
 * moves and configures it, and starts the base timer. SolveServerExit suspends the timer if that
 * player walks out. UpdateState releases the player when the state becomes Finished, Suspended or
 * Idle, and raises a tracking event for chests on Finished. On the client, SolveClientEntry does
 * the same setup for the locally controlled player, guarded by IsActiveLocal, which is reset when
 * the synced IsActiveServer turns false.
 */
using Game;
using Ixtarex.Aspects;
using Ixtarex.Engine;

namespace TORBELIX.sim.Interactables
{
    /// <summary>
    /// Component for interaction zones
    /// </summary>
    [Component("Interactables/Interaction Zone")]
    public sealed class InteractionZoneComponent : InteractableVolume
    {
        #region Fields

        /// <summary>
        /// Exposed and synced through InteractionTimer and passed to the player when its
        /// interaction is set up.
        /// </summary>
        float interactionTimer = 2f;

        #region Member Variables
        /// <summary>
        /// The player bound on the server; while it is not null, SolveServerEntry returns at once,
        /// so the zone serves one player at a time.
        /// </summary>
        public Player ServerAffectee = null;
        bool m_isActiveServer = false;
        /// <summary>
        /// Not synced, so it only guards SolveClientEntry on this machine.
        /// </summary>
        bool m_isActiveLocal = false;
        #endregion //Member Variables
        #endregion // Fields

        #region Properties

        #region Interactable Properties

        public override float Delay { get; set; } = 0f;
        public override float Cooldown { get; set; } = 5f;
        public override bool OneTimeUse { get; set; } = true;
        public override bool ResetTimeOnSuspend { get; set; } = true;
        [System.ComponentModel.Browsable(false)] //hide property in the editor
        public override int InteractorsCount { get; set; } = 1;
        public override bool ContinuousTrigger { get; set; } = false;
        
        [Sync(Sync.DirtyAttributeMode.ReceivingEnd, Ordering = true)]
        public bool IsActiveServer
        {
            get { return m_isActiveServer; }
            set
            {
                // Clearing the server flag also clears the local guard, so once a released state
                // arrives the client can detect a player again.
                NotifySet(ref m_isActiveServer, value);

                if (!value)
                    IsActiveLocal = false;
            }
        }
        
        public bool IsActiveLocal
        {
            get { return m_isActiveLocal; }
            set
            {
                m_isActiveLocal = value;
            }
        }
        
        [Sync(Sync.DirtyAttributeMode.ReceivingEnd, Ordering = true, QueueType = Sync.PacketQueueType.GameState)]
        public override float InteractionTimer
        {
            get
            {
                return interactionTimer;
            }
            set
            {
                NotifySet(ref interactionTimer, value);
            }
        }

        /// <summary>
        /// Only the first SimpleChestComponent found among Targets decides the type; with no chest,
        /// or no targets, the result is None.
        /// </summary>
        public override InteractionType InteractionType
        {
            get
            {
                // InteractionType is imposed by the first chest interactor
                foreach (var interactor in Targets)
                {
                    var chest = interactor as SimpleChestComponent;

                    if (chest != null)
                        return chest.InteractionType;
                }

                return InteractionType.None;
            }
        }

        #endregion

        // <summary> The radius of the volume. </summary>
        public float Radius { get; set; } = 3f;

        public Vector3 IdealStandingSpot { get; set; }

        public Vector3 IdealLookingSpot { get; set; }

        #endregion // Properties

        #region Methods

        #region Overrides
        /// <summary>
        /// Perform logic when the interaction state changes
        /// </summary>
        protected override void UpdateState(State state)
        {
            // The base handles the state change first; the release below runs after it.
            base.UpdateState(state);

            if (ServerAffectee != null)
            {
                if (state == State.Finished)
                {
                    foreach (var interactor in Targets)
                    {
                        // An exact type match is used here, while the InteractionType getter uses
                        // "as", so a subclass of SimpleChestComponent sets the type but raises no
                        // event here.
                        if(interactor.GetType() == typeof(SimpleChestComponent))
                        {
                            World.RaiseEvent(GameTrackingComponent.OpenedChest, new GameTrackingComponent.ChestOpenCombatEventArgs(ServerAffectee, (SimpleChestComponent)interactor));
                        }
                    }
                }

                // Order matters: the player stops interacting, the reference is dropped so entry
                // can bind a new player, and then IsActiveServer is cleared, which also clears
                // IsActiveLocal.
                if (state == State.Finished || state == State.Suspended || state == State.Idle)
                {
                    ServerAffectee.StopInteraction();
                    ServerAffectee = null;
                    IsActiveServer = false;
                }
            }
        }

        protected override void SolveClientEntry()
        {
            if(IsActiveLocal == true)
                return;

            // The sphere query gives candidates; IsInZone then applies a strict distance test, so
            // a player exactly on the edge is rejected.
            var foundPlayers = spatialStructure.FindWithinSphere<Player>(GameObject.ObjectToWorld(IdealStandingSpot), Radius);

            foreach (Player player in foundPlayers)
            {
                // HasAuthority limits this to the player controlled on this machine, and the loop
                // stops after the first match.
                if (player.IsAlive == true && player.HasAuthority == true && player.IsInteractingLocal == false && player.IsAbleToInteract && IsInZone(player))
                {
                    IsActiveLocal =  true;
                    player.SetControllableDesiredCoords(GameObject.ObjectToWorld(IdealStandingSpot), 0.5f);
                    player.SetInteractionTypeLocal(InteractionType, InteractionTimer, 0, "Chest", null, GameObject.ObjectToWorld(IdealLookingSpot));
                    break;
                }
            }
        }
        
        protected override void SolveServerEntry()
        {
            if (ServerAffectee != null)
                return;

            var foundPlayers = spatialStructure.FindWithinSphere<Player>(GameObject.ObjectToWorld(IdealStandingSpot), Radius);

            foreach (Player player in foundPlayers)
            {
                // Unlike the client path there is no authority check, so any living, free player
                // able to interact can be bound.
                if (player.IsAlive == true && player.IsInteractingServer == false && player.IsAbleToInteract && IsInZone(player))
                {
                    IsActiveServer = true;
                    ServerAffectee = player;
                    Interactee = ServerAffectee.GameObject;
                    player.SetControllableDesiredCoords(GameObject.ObjectToWorld(IdealStandingSpot), 0.5f);
                    // The server sets up both the local and the server side of the player's
                    // interaction, with the same type, timer and looking spot.
                    player.SetInteractionTypeLocal(InteractionType, InteractionTimer, 0, "Chest", null, GameObject.ObjectToWorld(IdealLookingSpot));
                    ServerAffectee.SetInteractionTypeServer(InteractionType, InteractionTimer, 0, "Chest", null, GameObject.ObjectToWorld(IdealLookingSpot));

                    // The timer is only started when it is not already running.
                    if (currentState != State.Running)
                    {
                        StartTimer();
                    }
                    break;
                }
            }
        }

        protected override void SolveServerExit()
        {
            if (ServerAffectee != null)
            {
                // The player is not cleared here; UpdateState releases it once the state is
                // Suspended, Finished or Idle.
                if (IsInZone(ServerAffectee) == false)
                {
                    if (currentState != State.Idle && currentState != State.Suspended)
                    {
                        // Idle and Suspended are skipped so the timer is not suspended twice.
                        SuspendTimer();
                    }
                }
            }
        }

        #endregion // Overrides

        bool IsInZone(Player player)
        {
            // Squared lengths avoid a square root: with Radius 3 the limit is 9, so an offset of
            // (2, 0, 2) gives 8 and counts as inside, while an offset of exactly 3 gives 9 and
            // does not.
            return (GameObject.ObjectToWorld(IdealStandingSpot) - player.WorldPosition).LengthSq < Radius * Radius;
        }
        #endregion // Methods
    }
}
