/*
 * Acts as a stationary damage target. It adds up the damage it receives, reports each change
 * through OnDamaged and gives itself a box collider when it starts. Damage is added only on the
 * server, through ApplyDamage into the synced DamageDone setter. Visibility is set through an
 * optional mesh component. On destroy that component is removed before OnTargetDestroyed is
 * raised.
 */
using System;
using Game;
using Ixtarex.Engine;
using Ixtarex.Engine.PhysX;

namespace TORBELIX.sim
{
    [Component("Debug/Debug Target Component", false)]
    public sealed class DebugTargetComponent : SpatialObject, ITarget, ISettableVisiblity
    {
        #region ITarget Implementations

        /// <summary>
        /// Forwards to IsDummyAlive, declared near the end of the class, which starts as true.
        /// </summary>
        public bool IsAlive => IsDummyAlive;

        /// <summary>
        /// The focus is the owning object's world position.
        /// </summary>
        public Vector3 FocalPoint => this.GameObject.WorldPosition;

        #endregion

        #region Variables Declaration

        /// <summary>
        /// Running damage total; written only through the DamageDone setter, so every change can
        /// raise OnDamaged.
        /// </summary>
        private float damageDone = 0.0f;
        private MeshComponent visuals;

        #endregion

        #region Syncs

        [SyncReliable]
        public float DamageDone
        {
            get => damageDone;
            private set
            {
                // The old total is read before NotifySet overwrites the field, so the event can
                // carry both values.
                float oldDamageDone = damageDone;
                if (NotifySet(ref damageDone, value))
                {
                    // Both totals are negated; going from 10 to 25 gives arguments (-10, -25).
                    OnDamaged?.Invoke(this, new OnDamagedEventArgs(-oldDamageDone, -damageDone));
                }
            }
        }

        #endregion

        #region Events

        public event EventHandler<OnDamagedEventArgs> OnDamaged;
        public event TargetDestroyedDelegate OnTargetDestroyed;

        #endregion

        #region Methods

        /// <summary>
        /// The damage source is not used here, and calls made off the server change nothing.
        /// </summary>
        public void ApplyDamage(float damage, DamageSource? source = null)
        {
            if (World.IsServer == true)
            {
                DamageDone += damage;
            }
        }

        public override void OnStart()
        {
            // Calls base.OnStart from OnStart.
            base.OnStart();

            // add a box collider component
            var box = this.GameObject.AddComponent<BoxColliderComponent>();
            box.CollisionLayer = CollisionLayersUtils.CharacterLayer;
            // Pointing UserData at this component lets code holding the collider get back to the
            // target.
            box.UserData = this;
            box.Motion = PhysicsRigidActorComponent.MotionType.AnimatedExclusively;
        }

        bool IsDummyAlive = true;
        #endregion

        #region ISettableVisibility
        bool ISettableVisiblity.CanBeOccludedByTerrain => true;
        /// <summary>
        /// Reports not visible whenever no mesh component is set.
        /// </summary>
        bool ISettableVisiblity.IsVisible => visuals?.Enabled ?? false;

        void ISettableVisiblity.SetVisibility(bool visible)
        {
            if (visuals != null)
            {
                visuals.Enabled = visible;
            }
        }
        #endregion

        #region OnDestroy
        /// <summary>
        /// The mesh component is removed and its reference cleared before OnTargetDestroyed is
        /// raised.
        /// </summary>
        protected override void OnDestroy()
        {
            base.OnDestroy();

            if (visuals != null)
            {
                GameObject.RemoveComponent(visuals);
                visuals = null;
            }

            OnTargetDestroyed?.Invoke(this);
        }
        #endregion
    }
}
