/*
 * A sequence block that computes from + t × (to − from) from three float properties. The result
 * can be clamped to the from–to range. It is written to ResultConnection before OutConnection is
 * pushed. Every ComputeResult call evaluates its property again.
 */
using Ixtarex.Sequences;
using System;

namespace SharedComponents.Sequencer
{
	[SequenceBlockAttribute("float Lerp", "Math")]
	public class Lerp : ActionBlock
	{
		#region Statics

		#endregion Statics


		#region Members

		private bool m_clamp;
		protected SequenceProperty<float> m_inputLerp;
		protected SequenceProperty<float> m_inputFrom;
		protected SequenceProperty<float> m_inputTo;
		#endregion

		#region Properties

		[BlockProperty]
		public bool Clamp
		{
			set
			{
				m_clamp = value;
			}
		}


		#endregion Properties
		#region Implementation

        public Connection InConnection { get; private set; }
		public Connection OutConnection { get; private set; }
		public Connection ResultConnection { get; private set; }

		public override string Text
		{
            get
            {
                string result = m_Name;

                // Any missing input property makes the label read "(Invalid)" instead of listing
                // the three inputs.
                if (m_inputLerp == null || m_inputFrom == null || m_inputTo == null)
                    return result += "\n(Invalid)";

                result += "\n(" +
                          m_inputLerp.ComputeText(null, 1000) + ", " +
                          m_inputFrom.ComputeText(null, 1000) + ", " +
                          m_inputTo.ComputeText(null, 1000) +
                          ")";

                return result;
            }
		}


		public Lerp()
		{
		}



		public override void Run(Connection input, IScriptContext context, RunResult result)
		{
			// Example: t 0.25, from 10, to 20 gives 0.25 × 10 + 10 = 12.5; t 1.5 gives 25.
			var targetValue = m_inputLerp.ComputeResult(context) * (m_inputTo.ComputeResult(context) - m_inputFrom.ComputeResult(context)) + m_inputFrom.ComputeResult(context);

			result.Consumed = true;
			result.NextBlock = this;
			// Clamping takes the max with from, then the min with to; with t 1.5 on 10..20, 25
			// becomes 20.
			ResultConnection.Value = m_clamp ? Math.Min(Math.Max(targetValue, m_inputFrom.ComputeResult(context)), m_inputTo.ComputeResult(context)) : targetValue;

            // The push comes after the value is stored, so the result is already set when
            // OutConnection fires.
            OutConnection.Push();
		}
		#endregion
	}
}
