/*
 * Holds editor settings for a joint with three linear axes, two swing axes and one twist axis, and
 * turns them into three native constraint data structs when the constraint is rebuilt.
 * RecreateInternalConstraint first runs the base rebuild. It then fills each struct starting from
 * SetDefaults and copies the motions and the shared contact, damping, restitution, soft-flag and
 * stiffness values. Limits are copied only when the relevant motion is Limited. Finally it passes
 * all three structs, the two body handles and the game object's local position to
 * CreateAndAddD6Joint. The private boolean properties are named as strings in EnabledIf
 * attributes, so renaming one means updating those strings too.
 */
using System.ComponentModel;
using Ixtarex.Util;

namespace Ixtarex.Engine.PhysX
{
    /// <summary>
    /// Configurable joint between two bodies.
    /// </summary>
    [Component("Physics/Joints/ConfigurableJoint", false)]
    public class ConfigurableJointComponent : ConstraintComponent
    {
        /// <summary>
        /// Motion properties have no initializer, so each starts at ConstraintMotion's zero value.
        /// </summary>
        [Category("Linear Limits")]
        public ConstraintMotion XMotion { get; set; }
        [Category("Linear Limits")]
        public ConstraintMotion YMotion { get; set; }
        [Category("Linear Limits")]
        public ConstraintMotion ZMotion { get; set; }

        /// <summary>
        /// One Limit value serves all three linear axes. This is true when at least one axis is
        /// Limited, and it also decides whether Limit is copied into the native data.
        /// </summary>
        private bool anyMotionLimited =>
            XMotion == ConstraintMotion.Limited ||
            YMotion == ConstraintMotion.Limited ||
            ZMotion == ConstraintMotion.Limited;

        [Category("Linear Limits")]
        [EnabledIf("anyMotionLimited")]
        public float Limit { get; set; } = 0;

        [Category("Linear Limits"), DisplayName("Soft Contraint")]
        public bool LinearSoftConstraint { get; set; } = true;

        [Category("Linear Limits")]
        [DisplayName("Stiffness")]
        [EnabledIf("LinearSoftConstraint")]
        public float LinearStiffness { get; set; } = 50;
        [Category("Linear Limits")]
        [DisplayName("Damping")]
        [EnabledIf("LinearSoftConstraint")]
        public float LinearDamping { get; set; } = 5;

        /// <summary>
        /// Restitution is editable only when the soft constraint is off, yet
        /// RecreateInternalConstraint copies it into the native data in either case.
        /// </summary>
        private bool isNotLinearSoftConstraint => !LinearSoftConstraint;

        [Category("Linear Limits")]
        [DisplayName("Restituion")]
        [EnabledIf("isNotLinearSoftConstraint")]
        public float LinearRestitution { get; set; } = 0;

        [Category("Linear Limits")]
        [DisplayName("Contact Distance")]
        public float LinearContactDistance { get; set; } = 0.01f;

        [Category("Swing Limits")]
        public ConstraintMotion Swing1Motion { get; set; }
        [Category("Swing Limits")]
        public ConstraintMotion Swing2Motion { get; set; }

        [Category("Swing Limits")]
        [EnabledIf("isSwing1Limited")]
        public Angle Swing1Limit { get; set; } = Angle.FromDegrees(45);
        [Category("Swing Limits")]
        [EnabledIf("isSwing2Limited")]
        public Angle Swing2Limit { get; set; } = Angle.FromDegrees(45);

        [Category("Swing Limits")]
        [DisplayName("Soft Contraint")]
        public bool SwingSoftConstraint { get; set; } = true;

        [Category("Swing Limits")]
        [DisplayName("Stiffness")]
        [EnabledIf("SwingSoftConstraint")]
        public float SwingStiffness { get; set; } = 50;
        [Category("Swing Limits")]
        [DisplayName("Damping")]
        [EnabledIf("SwingSoftConstraint")]
        public float SwingDamping { get; set; } = 5;

        /// <summary>
        /// Each swing limit is gated separately here, but the rebuild copies both limits as soon as
        /// either one is Limited.
        /// </summary>
        private bool isSwing1Limited => Swing1Motion == ConstraintMotion.Limited;
        private bool isSwing2Limited => Swing2Motion == ConstraintMotion.Limited;

        private bool isNotSwingSoftConstraint => !SwingSoftConstraint;

        [Category("Swing Limits")]
        [DisplayName("Restituion")]
        [EnabledIf("isNotSwingSoftConstraint")]
        public float SwingRestitution { get; set; } = 0;

        [Category("Swing Limits")]
        [DisplayName("Contact Distance")]
        public float SwingContactDistance { get; set; } = 0.01f;

        [Category("Twist Limits")]
        public ConstraintMotion TwistMotion { get; set; }

        [Category("Twist Limits")]
        [EnabledIf("isTwistLimited")]
        public Angle TwistLimit { get; set; } = Angle.FromDegrees(45);

        [Category("Twist Limits")]
        [DisplayName("Soft Contraint")]
        public bool TwistSoftConstraint { get; set; } = true;

        [Category("Twist Limits")]
        [DisplayName("Stiffness")]
        [EnabledIf("TwistSoftConstraint")]
        public float TwistStiffness { get; set; } = 50;
        [Category("Twist Limits")]
        [DisplayName("Damping")]
        [EnabledIf("TwistSoftConstraint")]
        public float TwistDamping { get; set; } = 5;

        private bool isTwistLimited => TwistMotion == ConstraintMotion.Limited;

        private bool isNotTwistSoftConstraint => !TwistSoftConstraint;

        [Category("Twist Limits")]
        [DisplayName("Restituion")]
        [EnabledIf("isNotTwistSoftConstraint")]
        public float TwistRestitution { get; set; } = 0;

        [Category("Twist Limits")]
        [DisplayName("Contact Distance")]
        public float TwistContactDistance { get; set; } = 0.01f;

        protected override void RecreateInternalConstraint()
        {
            base.RecreateInternalConstraint();

            #region Linear constraint data

            var linearData = new LinearConstraintData();
            // SetDefaults sets every field first, so any field left unassigned below keeps its
            // default, for example limit stays 0 when no axis is Limited.
            linearData.SetDefaults();

            linearData.XMotion = XMotion;
            linearData.YMotion = YMotion;
            linearData.ZMotion = ZMotion;

            // With X, Y and Z all not Limited, the Limit property is ignored entirely.
            if (anyMotionLimited)
                linearData.limit = Limit;

            // The whole common block is copied whatever LinearSoftConstraint is, so stiffness,
            // damping and restitution all reach the native side, while EnabledIf only gates which
            // of them can be edited.
            linearData.common.contactDistance = LinearContactDistance;
            linearData.common.damping = LinearDamping;
            linearData.common.restitution = LinearRestitution;
            linearData.common.softConstraint = LinearSoftConstraint;
            linearData.common.stiffness = LinearStiffness;

            #endregion

            #region Swing constraints

            var swingData = new ConeConstraintData();
            swingData.SetDefaults();

            swingData.swing1Motion = Swing1Motion;
            swingData.swing2Motion = Swing2Motion;

            // Both swing limits are written together: with Swing1 Limited and Swing2 Locked,
            // Swing2Limit's degrees are still copied. With neither Limited, both stay at the
            // default of 45.
            if (isSwing1Limited || isSwing2Limited)
            {
                swingData.swing1LimitDegrees = Swing1Limit.Degrees;
                swingData.swing2LimitDegrees = Swing2Limit.Degrees;
            }

            swingData.common.contactDistance = SwingContactDistance;
            swingData.common.damping = SwingDamping;
            swingData.common.restitution = SwingRestitution;
            swingData.common.softConstraint = SwingSoftConstraint;
            swingData.common.stiffness = SwingStiffness;

            #endregion

            #region Twist constraints

            var twistData = new TwistConstraintData();
            twistData.SetDefaults();

            twistData.twistMotion = TwistMotion;
            // Otherwise the twist limit stays at the SetDefaults value of 45 degrees, not
            // TwistLimit.
            if (isTwistLimited)
                twistData.twistLimitDegrees = TwistLimit.Degrees;

            twistData.common.contactDistance = TwistContactDistance;
            twistData.common.damping = TwistDamping;
            twistData.common.restitution = TwistRestitution;
            twistData.common.softConstraint = TwistSoftConstraint;
            twistData.common.stiffness = TwistStiffness;

            #endregion

            // bodyHandle and parentBodyHandle are used here without being declared in this class,
            // and the joint anchor is the game object's local position, not a world position.
            CreateAndAddD6Joint(
                bodyHandle,
                parentBodyHandle,
                GameObject.LocalPosition,
                linearData,
                swingData,
                twistData);
        }


    }
}
