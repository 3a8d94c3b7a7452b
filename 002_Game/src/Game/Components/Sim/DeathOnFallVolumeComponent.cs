/*
 * Keeps a list of players currently inside a box trigger and, once per second of fixed simulation
 * time, reports each of them to the base class through OnPlayerInZone. The trigger handlers are
 * attached when gameplay starts and detached when it finishes, at which point the list is emptied.
 */
using System.Collections.Generic;
using Ixtarex.Aspects;
using Ixtarex.Casper;
using Ixtarex.Engine;
using Ixtarex.Engine.Math;
using Ixtarex.Engine.PhysX;

namespace Game.Components.Sim
{
    public class DeathOnFallVolumeComponent : TORBELIX.sim.DeathOnFallBaseComponent
    {
        public BoxColliderComponent Collider
        {
            get { return collider; }
            // Forcing IsTrigger makes the box report touches instead of blocking bodies, which the
            // enter and exit handlers rely on.
            set
            {
                collider = value;
                if (collider != null)
                    collider.IsTrigger = true;
            }
        }
        private BoxColliderComponent collider = null;

        List<TORBELIX.sim.Player> effectees = new List<TORBELIX.sim.Player>();
        const float period = 1;
        float count = 0;

        public override void OnConstantUpdate()
        {
            // With a 0.02 s step, count reaches 1 after 50 steps; a step that lifts it to 2.3 runs
            // the loop twice and leaves 0.3.
            count += World.ConstantDeltaTime.Seconds;

            while(count >= period)
            {
                foreach(var effectee in effectees)
                {
                    this.OnPlayerInZone(effectee);
                }
                count--;
            }
        }

        protected override void OnGameplayStarted()
        {
            // Collider must be assigned before gameplay starts, because both subscriptions read it
            // without a null check.
            collider.OnTriggerEnter += DeathOnFallComponent_OnTriggerEnter;
            collider.OnTriggerExit += DeathOnFallComponent_OnTriggerExit;
        }

        protected override void OnGameplayFinished()
        {
            collider.OnTriggerEnter -= DeathOnFallComponent_OnTriggerEnter;
            collider.OnTriggerExit -= DeathOnFallComponent_OnTriggerExit;

            effectees.Clear();
        }

        /// <summary>
        /// Only objects carrying a Player component are tracked; any other collider entering the
        /// box is ignored.
        /// </summary>
        void DeathOnFallComponent_OnTriggerEnter(object sender, PhysicsTouchEventArgs e)
        {
            var player = e.OtherComponent.GameObject.GetComponent<TORBELIX.sim.Player>();
            if (player != null)
            {
                effectees.Add(player);
            }
        }

        void DeathOnFallComponent_OnTriggerExit(object sender, PhysicsTouchEventArgs e)
        {
            var player = e.OtherComponent.GameObject.GetComponent<TORBELIX.sim.Player>();
            if (player != null)
            {
                effectees.Remove(player);
            }
        }
    }
}
