/*
 * A sequence block that reads a quaternion and an axis, builds a rotation about that axis by the
 * amount property, and multiplies it onto the incoming quaternion. The amount can be scaled by the
 * frame's delta time. The product goes to ResultConnection, then OutConnection is pushed.
 */
using Ixtarex.Sequences;
using System;

namespace SharedComponents.Sequencer
{
    [SequenceBlockAttribute("Rotate Quaternion", "Math")]
    public class RotateQuaternion : ActionBlock
    {
        #region Statics
        #endregion

        #region Members

        /// <summary>
        /// With c_noScaling the amount is used as is; with c_deltaTime it is multiplied by
        /// Time.DeltaTime, so 90 at a delta of 0.02 gives 1.8 for that frame.
        /// </summary>
        public enum TimeScaling
        { c_noScaling, c_deltaTime, }

        private TimeScaling m_TimeScaleRotation;
        protected SequenceProperty<float> m_inputRotationAmount;
        #endregion

        #region Properties

        [BlockProperty]
        public TimeScaling TimeScaleRotation
        {
            set
            {
                m_TimeScaleRotation = value;
            }
        }

        public Connection InConnection { get; private set; }
        public Connection OutConnection { get; private set; }
        public Connection InQuaternion { get; private set; }
        public Connection InAxisOfRotation { get; private set; }
        public Connection ResultConnection { get; private set; }

        #endregion Properties
        #region Implementation

        public override string Text
        {
            get
            {
                // The label shows the chosen scaling mode's member name.
                return (m_Name + "(" + m_TimeScaleRotation.ToString() + ")");
            }
        }

        public RotateQuaternion()
        {
        }


        public override void Run(Connection input, IScriptContext context, RunResult result)
        {
            // Unboxing throws InvalidCastException if a connection holds a different type.
            Ixtarex.Engine.Math.Quaternion incomingQuaternion = (Ixtarex.Engine.Math.Quaternion)InQuaternion.RequestReadValue(context);
            Ixtarex.Engine.Math.Vector3 axisOfRotation = (Ixtarex.Engine.Math.Vector3)InAxisOfRotation.RequestReadValue(context);
            result.Consumed = true;
            result.NextBlock = this;

            // The new rotation is the left operand; quaternion products do not commute, so
            // swapping the operands changes the result.
            ResultConnection.Value = Ixtarex.Engine.Math.Quaternion.AxisAngle(axisOfRotation, m_inputRotationAmount.ComputeResult(context) * (m_TimeScaleRotation== TimeScaling.c_deltaTime ? Ixtarex.Engine.Time.DeltaTime : 1.0f)) * incomingQuaternion;
            OutConnection.Push();
        }

        #endregion
    }
}
