/*
 * Base for objects that can be interacted with. On activation it registers itself with the world's
 * global InteractableManagerComponent, and on deactivation it unregisters. Either step is skipped
 * when no such component exists. Subclasses supply the timing settings and the per-tick Solve, and
 * may override the timer hooks.
 */
using Ixtarex.Aspects;
using Ixtarex.Engine;
using Ixtarex.Util;

namespace TORBELIX.sim.Interactables
{
    public abstract class Interactable : SpatialObject
    {
        public abstract float InteractionTimer { get; set; }

        public abstract float Delay { get; set; }
        public abstract float Cooldown { get; set; }

        public abstract bool OneTimeUse { get; set; }

        public abstract int InteractorsCount { get; set; }

        public abstract bool ResetTimeOnSuspend { get; set; }

        public abstract bool ContinuousTrigger { get; set; }

        public abstract void Solve(Time delta);

        public override void OnActivate()
        {
            base.OnActivate();
            InteractableManagerComponent interactableManagerComponent = World.GetGlobalComponent<InteractableManagerComponent>();
            if (interactableManagerComponent != null)
                interactableManagerComponent.RegisterInteractable(this);
        }

        public override void OnDeactivate()
        {
            base.OnDeactivate();
            InteractableManagerComponent interactableManagerComponent = World.GetGlobalComponent<InteractableManagerComponent>();
            if (interactableManagerComponent != null)
                interactableManagerComponent.UnregisterInteractable(this);
        }

        /// <summary>
        /// The three timer hooks do nothing here; InteractableVolume overrides them to drive its
        /// state machine.
        /// </summary>
        protected virtual void StartTimer() { }

        protected virtual void SuspendTimer() { }

        protected virtual void FinishTimer() { }

    }
}
