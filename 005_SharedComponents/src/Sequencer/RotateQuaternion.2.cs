/*
 * Sequence block that rotates an incoming quaternion about an incoming axis by an amount taken
 * from a float property. The amount can optionally be scaled by the frame's delta time. The result
 * goes to the result connection before flow continues through out with success.
 */
using System;
using Ixtarex.Sequences;
using Ixtarex.Engine;
using Connection = Ixtarex.Sequences.Connection;
using SharedComponents.Utility.Math;

namespace SharedComponents.Sequencer
{
    [SequenceBlock("Rotate Quaternion", "Math")]
    public class RotateQuaternion : ActionBlock
    {
        /// <summary>
        /// c_noScaling uses the amount as given, while c_deltaTime treats it as a rate per unit of
        /// time.
        /// </summary>
        public enum TimeScaling
        {
            c_noScaling,
            c_deltaTime
        }
        protected SequenceProperty<float> m_inputRotationAmount;

        public Connection InConnection { get; private set; }
        public Connection OutConnection { get; private set; }
        public Connection InQuaternion { get; private set; }
        public Connection InAxisOfRotation { get; private set; }
        public Connection ResultConnection { get; private set; }

        public override string Text => "Rotate";

        [BlockProperty]
        public TimeScaling TimeScaleRotation { get; set; } = TimeScaling.c_noScaling;

        public RotateQuaternion()
        {
            InConnection = AddInput("in");
            OutConnection = AddOutput("out");
            InQuaternion = AddConnection("in_Quaternion", ConnectionType.Parameter, typeof(Quaternion));
            InAxisOfRotation = AddConnection("Axis_Of_Rotation", ConnectionType.Parameter, typeof(Vector3));
            m_inputRotationAmount = AddProperty<float>("Rotation_Amount", true, false, "");
            ResultConnection = AddResult("Rotated Quaternion", null);
        }

        public override void Run(Connection input, IScriptContext context, RunResult result)
        {
            // Both parameters are cast directly from the connection values, so they must hold a
            // Quaternion and a Vector3.
            Quaternion quaternion = (Quaternion)InQuaternion.GetValue(context);
            Vector3 axisOfRotation = (Vector3)InAxisOfRotation.GetValue(context);
            float rotationAmount = m_inputRotationAmount.Evaluate(context);

            switch (TimeScaleRotation)
            {
                case TimeScaling.c_deltaTime:
                    // For example, an amount of 90 with DeltaTime 0.02 becomes 1.8 for this run.
                    // c_noScaling matches no case and leaves the amount unchanged.
                    rotationAmount *= context.DeltaTime;
                    break;
            }
            // The axis and the possibly scaled amount go to GetRotatedByDeg, and its return value
            // becomes the block's result.
            ResultConnection.SetValue(quaternion.GetRotatedByDeg(axisOfRotation, rotationAmount), context);

            result.Set(OutConnection, BehaviorTreeFlowResult.Success, true);
        }
    }
}
