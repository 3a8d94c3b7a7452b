/*
 * Lets the editor pick a collider on the same GameObject and subscribes this component's handlers
 * to that collider's collision and trigger events. The choice list is built from the object's
 * colliders, with duplicate names numbered and a "(None)" entry added. The AttachedTo setter
 * always unsubscribes from the previous collider before subscribing to the new one. On creation,
 * and whenever a child collider is added, the component attaches itself only in the editor, and
 * only when it has no template and no template overrides. It then marks AttachedTo as overridden.
 * Removal or destruction of the attached collider clears the reference.
 */
using Ixtarex.Templates;
using Ixtarex.Util;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace Ixtarex.Engine.PhysX.Debug
{
    [Component("Physics/Debug/Log Triggers and Collisions", false)]
    public class TriggerAndCollisionDebugComponent : Component
    {
        private readonly string LogCategory = "Physics (Debug)";

        /// <summary>
        /// Backing field for AttachedTo; it is the collider whose events are currently subscribed.
        /// </summary>
        private ColliderComponent physicsActor;

        /// <summary>
        /// Hidden from the property grid and from template handling; it only supplies the choices
        /// for AttachedTo.
        /// </summary>
        [Browsable(false)]
        [TemplateIgnore(true)]
        private Dictionary<string, ColliderComponent> PotentialColliderToAttach_Values
        {
            get
            {
                Dictionary<string, ColliderComponent> dic = new Dictionary<string, ColliderComponent>();
                // "(None)" lets the editor choose no collider. Colliders with the same name
                // get a numbered suffix.
                dic.Add("(None)", null);

                GameObject.AllComponents.OfType<ColliderComponent>().ForEach(x =>
                {
                    string key = x.Name;
                    // Example: three colliders named "Box" get the keys "Box", "Box (2)" and "Box
                    // (3)". The counter starts at 2, so no key ever gets "(1)". A collider named
                    // "(None)" would become "(None) (2)".
                    for (int i = 2; dic.ContainsKey(key); i++)
                        key = x.Name + " (" + i + ")";
                    dic.Add(key, x);
                });
                return dic;
            }
        }

        /// <summary>
        /// The editor shows the dictionary keys and assigns the matching collider, or null for
        /// "(None)".
        /// </summary>
        [Choice(nameof(PotentialColliderToAttach_Values))]
        public ColliderComponent AttachedTo
        {
            get => physicsActor;
            set
            {
                // Unsubscribing first keeps handlers from being attached twice, and from staying
                // on a collider that is no longer chosen.
                if (physicsActor != null)
                {
                    physicsActor.OnCollisionEnter -= CollisionBegan;
                    physicsActor.OnCollisionExit -= CollisionEnded;
                    physicsActor.OnCollisionStay -= CollisionContinued;

                    physicsActor.OnTriggerEnter -= TriggerBegan;
                    physicsActor.OnTriggerExit -= TriggerEnded;
                }

                physicsActor = value;

                if (physicsActor != null)
                {
                    // When the collider is destroyed while still attached, the handlers are removed
                    // and the reference cleared, and the change is recorded as a template override
                    // so it persists.
                    physicsActor.Destroying += (component) =>
                    {
                        // The Destroying subscription is never removed on reassignment, so this
                        // check makes a handler left on an earlier collider do nothing.
                        if (component != physicsActor)
                            return;

                        (component as ColliderComponent).OnCollisionEnter -= CollisionBegan;
                        (component as ColliderComponent).OnCollisionExit -= CollisionEnded;
                        (component as ColliderComponent).OnCollisionStay -= CollisionContinued;

                        (component as ColliderComponent).OnTriggerEnter -= TriggerBegan;
                        (component as ColliderComponent).OnTriggerExit -= TriggerEnded;

                        physicsActor = null;
                        SetTemplateOverride((TName)"AttachedTo", true);
                    };

                    // Subscriptions happen after the assignment, so they go to the new collider
                    // only.
                    physicsActor.OnCollisionEnter += CollisionBegan;
                    physicsActor.OnCollisionExit += CollisionEnded;
                    physicsActor.OnCollisionStay += CollisionContinued;

                    physicsActor.OnTriggerEnter += TriggerBegan;
                    physicsActor.OnTriggerExit += TriggerEnded;
                }
            }
        }

        protected override void OnCreate()
        {
            base.OnCreate();
            // These subscriptions are made before the auto-attach below, so later child changes
            // are also seen.
            GameObject.AnyChildComponentAdded += GameObject_AnyChildComponentAdded;
            GameObject.AnyChildComponentRemoved += GameObject_AnyChildComponentRemoved;

            // Auto-attach only for a fresh editor instance. If GetComponent finds no collider,
            // AttachedTo stays null, but the override is still recorded.
            if (AttachedTo == null && MainLoop.IsEditor && Template == null && !GetTemplateOverrides().Any())
            {
                AttachedTo = GameObject.GetComponent<ColliderComponent>();
                SetTemplateOverride((TName)"AttachedTo", true);
            }
        }

        private void GameObject_AnyChildComponentRemoved(object sender, ComponentListItemArgs e)
        {
            // Going through the setter unsubscribes every handler from the removed collider.
            if (e.Component == AttachedTo)
            {
                AttachedTo = null;
                SetTemplateOverride((TName)"AttachedTo", true);
            }
        }

        private void GameObject_AnyChildComponentAdded(object sender, ComponentListItemArgs e)
        {
            // Same conditions as in OnCreate, and the added component must also be a collider.
            // While physicsActor is set, newly added colliders are ignored.
            if (physicsActor == null && e.Component is ColliderComponent && MainLoop.IsEditor && Template == null && !GetTemplateOverrides().Any())
            {
                AttachedTo = (ColliderComponent)e.Component;
                SetTemplateOverride((TName)"AttachedTo", true);
            }
        }

        /// <summary>
        /// Subscribed to OnCollisionEnter of the attached collider in the AttachedTo setter.
        /// </summary>
        private void CollisionBegan(object sender, PhysicsTouchEventArgs args)
        {
        }

        private void CollisionEnded(object sender, PhysicsTouchEventArgs args)
        {
        }

        private void CollisionContinued(object sender, PhysicsTouchEventArgs args)
        {
        }

        /// <summary>
        /// Subscribed to OnTriggerEnter of the attached collider; public, unlike the collision
        /// handlers.
        /// </summary>
        public void TriggerBegan(object sender, PhysicsTouchEventArgs args)
        {
        }

        public void TriggerEnded(object sender, PhysicsTouchEventArgs args)
        {
        }
    }
}
