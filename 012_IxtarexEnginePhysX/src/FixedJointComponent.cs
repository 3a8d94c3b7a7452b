/*
 * Rebuilds a fixed native joint between body and parent body from the pivot and the game object's
 * local transform.
 */
using Ixtarex.Util;

namespace Ixtarex.Engine.PhysX
{
    [Component("Physics/Joints/FixedJointComponent")]
    public class FixedJointComponent : ConstraintComponent
    {


        protected override void RecreateInternalConstraint()
        {
            base.RecreateInternalConstraint();
            CreateFixedConstraint_private(bodyHandle, parentBodyHandle, Pivot, GameObject.LocalTransform);
        }
    }
}
