/*
 * Sphere collider whose Center and Radius setters call OnPhysicsChanged(false) only when the value
 * actually differs, so assigning the same value again raises no change. RecreateInternalShape
 * looks up the physics material and returns without creating anything if there is none. Otherwise
 * it creates a sphere geometry and then a shape at the scaled center, handing over the material's
 * native pointer through a pointer to a pointer.
 */
using System.ComponentModel;

namespace Ixtarex.Engine.PhysX
{
    /// <summary>
    /// A collider that follows the shape of a sphere
    /// </summary>
    [Component("Physics/Colliders/Sphere", false)]
    public class SphereColliderComponent : ColliderComponent
    {
        /// <summary>
        /// Center of the sphere.
        /// </summary>
        [Category("Shape")]
        public Vector3 Center
        {
            get => center;
            set
            {
                if (center != value)
                {
                    center = value;
                    OnPhysicsChanged(false);
                }
            }
        }

        /// <summary>
        /// Radius of the sphere.
        /// </summary>
        [Category("Shape")]
        public float Radius
        {
            get => radius;
            set
            {
                if (radius != value)
                {
                    radius = value;
                    OnPhysicsChanged(false);
                }
            }
        }

        private Vector3 center = new Vector3(0, 0, 0);
        private float radius = 0.5f;

        /// <summary>
        /// The bounds use the unscaled center and a size of twice the radius: radius 0.5 at the
        /// origin gives a box of size 1.
        /// </summary>
        protected override AxisBox3 LocalBounds => AxisBox3.FromPointSize(center, 2 * radius);

        internal override void RecreateInternalShape()
        {
            var material = GetPhysicsMaterialComponent();
            if (material is null)
                return;

            unsafe
            {
                nint matPtr = ((INativeReference)material).Self;
                // matPtr is a stack local, so matPtrPtr points to valid memory only while this
                // method runs.
                nint* matPtrPtr = &matPtr;

                // Only the X component of the applied scale scales the radius. With scale (2, 1,
                // 1), a radius of 0.5 becomes 1.0, while the center below is scaled on every axis.
                CreateSphereGeometry_private(Radius * GameObject.AppliedScale.X);
                CreateShape_private(center * GameObject.AppliedScale, (System.IntPtr)matPtrPtr);
            }
        }

    }
}
