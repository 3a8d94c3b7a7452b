/*
 * Sequence block that reads the From, To and Lerp inputs and writes the interpolated float to its
 * result connection. It then passes flow on through its out connection with success.
 */
using System;
using Ixtarex.Sequences;
using Ixtarex.Engine;
using Connection = Ixtarex.Sequences.Connection;

namespace SharedComponents.Sequencer
{
    [SequenceBlock("float Lerp", "Math")]
    public class Lerp : ActionBlock
    {
        protected SequenceProperty<float> m_inputLerp;
        protected SequenceProperty<float> m_inputFrom;
        protected SequenceProperty<float> m_inputTo;

        public Connection InConnection { get; private set; }
        public Connection OutConnection { get; private set; }
        public Connection ResultConnection { get; private set; }

        public override string Text => "Lerp";

        /// <summary>
        /// True selects GameMath.LerpClamped and false selects GameMath.Lerp.
        /// </summary>
        [BlockProperty]
        public bool Clamp { get; set; } = true;

        /// <summary>
        /// Every instance gets the same flow input and output, three float inputs and one result
        /// connection.
        /// </summary>
        public Lerp()
        {
            InConnection = AddInput("in");
            OutConnection = AddOutput("out");
            m_inputLerp = AddProperty<float>("Lerp", true, true, "");
            m_inputFrom = AddProperty<float>("From", true, true, "");
            m_inputTo = AddProperty<float>("To", true, true, "");
            ResultConnection = AddResult("Lerped Value", null);
        }

        /// <summary>
        /// All three inputs are evaluated against the current context before interpolating, so each
        /// run uses fresh values.
        /// </summary>
        public override void Run(Connection input, IScriptContext context, RunResult result)
        {
            float from = m_inputFrom.Evaluate(context);
            float to = m_inputTo.Evaluate(context);
            float lerp = m_inputLerp.Evaluate(context);

            if (Clamp)
            {
                ResultConnection.SetValue(GameMath.LerpClamped(from, to, lerp), context);
            }
            else
            {
                ResultConnection.SetValue(GameMath.Lerp(from, to, lerp), context);
            }

            // Success is reported on every run, since the block has no failure path.
            result.Set(OutConnection, BehaviorTreeFlowResult.Success, true);
        }
    }
}
