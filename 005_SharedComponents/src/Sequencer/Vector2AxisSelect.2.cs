/*
 * Sequence block that takes a Vector2 parameter and outputs its X or Y component, as chosen by a
 * block property. It then continues through its out connection with success.
 */
using System;
using Ixtarex.Sequences;
using Ixtarex.Engine;
using Connection = Ixtarex.Sequences.Connection;

namespace SharedComponents.Sequencer
{
    [SequenceBlock("Select Vector Axis", "Math")]
    public class Vector2AxisSelect : ActionBlock
    {
        [Scriptable]
        public enum VectorElements
        {
            c_x,
            c_y
        }

        public Connection InConnection { get; private set; }
        public Connection OutConnection { get; private set; }
        public Connection InputVector { get; private set; }
        public Connection ResultConnection { get; private set; }

        public override string Text => "Vector 2 Element Selector";

        [BlockProperty]
        public VectorElements TargetElement { get; set; } = VectorElements.c_x;

        /// <summary>
        /// Each instance gets the flow input and output, the Vector2 parameter and the result
        /// connection.
        /// </summary>
        public Vector2AxisSelect()
        {
            InConnection = AddInput("in");
            OutConnection = AddOutput("out");
            InputVector = AddParameter("Vector2", typeof(Vector2), false);
            ResultConnection = AddResult("Axis Value", null);
        }

        public override void Run(Connection input, IScriptContext context, RunResult result)
        {
            // The parameter value is cast straight to Vector2, so the connection must supply one.
            Vector2 targetIn = (Vector2)InputVector.GetValue(context);

            // Each enum member has its own case, so the result is set on every run whichever
            // member is chosen.
            switch (TargetElement)
            {
                case VectorElements.c_x:
                    ResultConnection.SetValue(targetIn.X, context);
                    break;
                case VectorElements.c_y:
                    ResultConnection.SetValue(targetIn.Y, context);
                    break;
            }

            result.Set(OutConnection, BehaviorTreeFlowResult.Success, true);
        }
    }
}
