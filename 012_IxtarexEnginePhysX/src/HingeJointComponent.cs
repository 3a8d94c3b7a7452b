/*
 * A hinge joint whose rotation axis is Vector3.Front turned by AxisRotation in the game object's
 * local space. Each rebuild creates either a free or an angle-limited native hinge at the
 * inherited Pivot, depending on Limited. Every setter rebuilds only when its value actually
 * changes.
 */
using System;
using System.ComponentModel;
using Ixtarex.Util;

namespace Ixtarex.Engine.PhysX
{
    [Component("Physics/Joints/HingeComponent")]
    public class HingeJointComponent : ConstraintComponent, IAxisConstraint
    {


        bool limited = false;
        public bool Limited
        {
            get { return limited; }
            set
            {
                if(limited != value)
                {
                    limited = value;
                    OnPhysicsChanged();
                }
            }
        }

        /// <summary>
        /// Defaults to -π/2, about -1.5708. MinLimit and MaxLimit are passed unchanged to the
        /// native limited hinge and are used only while Limited is true.
        /// </summary>
        float minLimit = -(float)System.Math.PI / 2.0f;
        [VisibleIf("Limited")]
        public float MinLimit
        {
            get { return minLimit; }
            set
            {
                if (minLimit != value)
                {
                    minLimit = value;
                    OnPhysicsChanged();
                }
            }
        }

        float maxLimit = (float)System.Math.PI / 2.0f;
        [VisibleIf("Limited")]
        public float MaxLimit
        {
            get { return maxLimit; }
            set
            {
                if (maxLimit != value)
                {
                    maxLimit = value;
                    OnPhysicsChanged();
                }
            }
        }

        /// <summary>
        /// Identity makes Axis equal Vector3.Front.
        /// </summary>
        Quaternion axisRotation = Quaternion.Identity;
        public Quaternion AxisRotation
        {
            get { return axisRotation; }
            set
            {
                if(axisRotation != value)
                {
                    axisRotation = value;
                    OnPhysicsChanged();
                }
            }
        }

        [Templates.TemplateIgnore(true)]
        [Browsable(false)]
        public Quaternion AxisRotationInWorldSpace
        {
            get { return GameObject.WorldRotation * AxisRotation; }
            // Setting pre-multiplies by the inverse world rotation, so the getter returns the same
            // world value.
            set { AxisRotation = GameObject.WorldRotation.Inverse() * value; }
        }
        public Vector3 Axis
        {
            get { return AxisRotation * Vector3.Front; }
        }
        public Vector3 AxisInWorldSpace
        {
            get { return AxisRotationInWorldSpace * Vector3.Front; }
        }

        /// <summary>
        /// Syncs body poses through the base first, then builds the hinge from the local-space
        /// Pivot and Axis.
        /// </summary>
        protected override void RecreateInternalConstraint()
        {
            base.RecreateInternalConstraint();
            if (limited)
            {
                CreateLimitedHingeConstraint_private(bodyHandle, parentBodyHandle, Pivot, Axis, MinLimit, MaxLimit);
            }
            else
            {
                CreateHingeConstraint_private(bodyHandle, parentBodyHandle, Pivot, Axis);
            }
        }
    }
}
