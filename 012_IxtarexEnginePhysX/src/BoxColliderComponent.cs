/*
 * Defines a box-shaped collider whose Center and Size setters report a physics change only when
 * the value actually differs. Its local bounds come from the unscaled center and size.
 * RecreateInternalShape scales both by the object's AppliedScale and builds the native box
 * geometry, then the shape with the material.
 */
using System.ComponentModel;

namespace Ixtarex.Engine.PhysX
{
    /// <summary>
    /// A collider that follows the shape of a box of Size, centred on Center.
    /// </summary>
    [Component("Physics/Colliders/Box", false)]
    public class BoxColliderComponent : ColliderComponent
    {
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

        [Category("Shape")]
        public Vector3 Size
        {
            get => size;
            set
            {
                if (size != value)
                {
                    size = value;
                    OnPhysicsChanged(false);
                }
            }
        }

        private Vector3 center = new Vector3(0, 0, 0);
        private Vector3 size = new Vector3(1, 1, 1);

        protected override AxisBox3 LocalBounds => AxisBox3.FromPointSize(center, size);

        internal override void RecreateInternalShape()
        {
            var material = GetPhysicsMaterialComponent();
            // Without a material no shape is built, and the call returns silently.
            if (material is null)
                return;

            unsafe
            {
                nint matPtr = ((INativeReference)material).Self;
                nint* matPtrPtr = &matPtr;
                // Example: Size (2,2,2) at a uniform AppliedScale of 0.5 gives a 1×1×1 box.
                // matPtrPtr points at one stack-held material pointer, valid only inside this
                // block.
                CreateBoxGeometry_private(size * GameObject.AppliedScale);
                CreateShape_private(center * GameObject.AppliedScale, (System.IntPtr)matPtrPtr);
            }
        }
    }
}
