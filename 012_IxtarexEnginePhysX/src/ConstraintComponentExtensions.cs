/*
 * Extension methods that reset each of the three constraint data structs to a baseline before
 * callers overwrite fields. Because they take the struct by ref, they change the caller's variable
 * in place. Every motion starts Locked. The baselines differ: linear is hard with zero stiffness
 * and damping, swing is hard with 50 and 5, and twist is soft with 50 and 5.
 */
namespace Ixtarex.Engine.PhysX
{
    internal static class ConstraintComponentExtensions
    {
        public static void SetDefaults(this ref ConstraintComponent.LinearConstraintData data)
        {
            data.XMotion = ConstraintComponent.ConstraintMotion.Locked;
            data.YMotion = ConstraintComponent.ConstraintMotion.Locked;
            data.ZMotion = ConstraintComponent.ConstraintMotion.Locked;
            // A linear limit of 0 is what the struct carries whenever no axis is Limited.
            data.limit = 0.0f;

            data.common.softConstraint = false;
            data.common.stiffness = 0;
            data.common.damping = 0;
            data.common.restitution = 0f;
            data.common.contactDistance = 0.05f;
        }

        public static void SetDefaults(this ref ConstraintComponent.ConeConstraintData data)
        {
            data.swing1Motion = ConstraintComponent.ConstraintMotion.Locked;
            data.swing2Motion = ConstraintComponent.ConstraintMotion.Locked;

            data.swing1LimitDegrees = 45;
            data.swing2LimitDegrees = 45;

            data.common.softConstraint = false;
            data.common.stiffness = 50;
            data.common.damping = 5;
            data.common.restitution = 0;
            // The baseline contact distances differ per struct: 0.05 for linear, 1 for swing and 0
            // for twist.
            data.common.contactDistance = 1;
        }


        public static void SetDefaults(this ref ConstraintComponent.TwistConstraintData data)
        {
            data.twistMotion = ConstraintComponent.ConstraintMotion.Locked;
            data.twistLimitDegrees = 45;

            // Twist is the only one of the three baselines with a soft constraint.
            data.common.softConstraint = true;
            data.common.stiffness = 50;
            data.common.damping = 5;
            data.common.restitution = 0f;
            data.common.contactDistance = 0.0f;
        }
    }
}
