/*
 * Counts players standing inside the volume on the server and starts the interaction timer once at
 * least InteractorsCount are present. Players who leave are dropped, and the timer is suspended
 * when the count falls below the limit. Client entry does nothing, and a Finished state empties
 * the list.
 */
using Ixtarex.Engine;
using System.Collections.Generic;

namespace TORBELIX.sim.Interactables
{
    /// <summary>
    /// This component is used to create a displacable volume that can activate an interactable.
    /// </summary>
    [Component("Interactables/Trigger Volume")]
    public class TriggerVolumeComponent : CircularInteractableVolume
    {
        #region Fields

        const float DEFAULT_INTERACTION_TIMER = 2f;

        float interactionTimer = DEFAULT_INTERACTION_TIMER;
        /// <summary>
        /// Players currently counted toward InteractorsCount; subclasses can read and change it.
        /// </summary>
        protected List<Player> affectees = new List<Player>();

        #endregion // Fields

        #region Properties

        #region Interactable Properties

        public override float Delay { get; set; } = 0f;
        public override float Cooldown { get; set; } = 5f;
        public override bool OneTimeUse { get; set; } = true;
        public override int InteractorsCount { get; set; } = 1;
        public override bool ResetTimeOnSuspend { get; set; } = true;
        public override bool ContinuousTrigger { get; set; } = false;
        public override InteractionType InteractionType { get; } = InteractionType.None;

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

        #endregion

        #endregion // Properties

        #region Methods

        #region Overrides
        
        protected override void SolveClientEntry() { }

        protected override void SolveServerEntry()
        {
            // No new search is made while the list is already full.
            if (affectees.Count >= InteractorsCount)
                return;

            // The coarse query only narrows candidates; IsInZone decides membership.
            var foundPlayers = spatialStructure.FindWithinCoarseProximity<Player>(GameObject.WorldPosition, Radius);

            foreach (Player player in foundPlayers)
            {
                // Contains keeps a player from being counted twice across repeated entry passes.
                if (affectees.Contains(player) == false &&
                    IsInZone(player))
                {
                    affectees.Add(player);

                    // With InteractorsCount 1, the first player added brings the count to 1 and
                    // starts the timer; the loop does not stop there, so one pass can add more
                    // players than the limit.
                    if (currentState != State.Running && 
                        affectees.Count >= InteractorsCount)
                    {
                        StartTimer();
                    }
                }
            }
        }

        protected override void SolveServerExit()
        {
            // Walking backwards keeps RemoveAt from shifting entries not yet checked.
            for (int i = affectees.Count - 1; i >= 0; --i)
            {
                if (IsInZone(affectees[i]) == false)
                {
                    affectees.RemoveAt(i);
                }
            }

            // Example: with InteractorsCount 2 and one of two players leaving, the count drops to
            // 1 and a running timer is suspended.
            if (affectees.Count < InteractorsCount && (currentState != State.Idle && currentState != State.Suspended))
            {
                SuspendTimer();
            }
        }

        protected override void UpdateState(State state)
        {
            base.UpdateState(state);

            if(state == State.Finished)
            {
                // Emptying the list on Finished makes the next entry pass count from zero.
                affectees.Clear();
            }
        }
        #endregion // Overrides

        #endregion // Methods
    } // TriggerVolumeComponent
}
