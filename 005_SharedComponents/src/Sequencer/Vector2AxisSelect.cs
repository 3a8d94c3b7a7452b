/*
 * A sequence block that reads a Vector2 from InputVector and writes its x or y component to
 * ResultConnection, depending on TargetElement, then pushes OutConnection.
 */
using Ixtarex.Sequences;
using System;

namespace SharedComponents.Sequencer
{
	[SequenceBlockAttribute("Select Vector Axis", "Math")]
	public class Vector2AxisSelect : ActionBlock
	{
		#region Statics
		#endregion

		#region Members
		[Scriptable]
		public enum VectorElements { c_x, c_y }

		/// <summary>
		/// Defaults to c_x, the enum's first member.
		/// </summary>
		private VectorElements m_element;
		#endregion

		#region Properties
		[BlockProperty]
		public VectorElements TargetElement
		{
			set
			{
				m_element = value;
			}
		}

        public Connection InConnection { get; private set; }
        public Connection OutConnection { get; private set; }
        public Connection InputVector { get; private set; }
        public Connection ResultConnection { get; private set; }


        #endregion Properties
        #region Implementation

        public override string Text
		{
			get
			{
				return (m_Name + "(" + m_element.ToString() + ")");
			}
		}

		public Vector2AxisSelect()
		{
		}

		
		public override void Run(Connection input, IScriptContext context, RunResult result)
		{
			// Unboxing throws InvalidCastException if the input holds anything other than a
			// Vector2.
			Ixtarex.Engine.Math.Vector2 targetVec = (Ixtarex.Engine.Math.Vector2)InputVector.RequestReadValue(context);
			result.Consumed = true;
			result.NextBlock = this;

			switch(m_element)
			{
				case VectorElements.c_x:
					ResultConnection.Value = targetVec.x;

					break;
				case VectorElements.c_y:
					ResultConnection.Value = targetVec.y;

					break;
				// Reached only for values outside the two members, such as an integer 2 cast to
				// the enum. It flags the result as failed and asserts, leaves ResultConnection
				// unwritten, and still falls through to the push.
				default:
					result.Error = RunError.Failed;
					result.Type = Ixtarex.Util.ErrorType.Error;
					Ixtarex.Util.Debug.failedAssert("Bad Target Element Use, only x or y");
					break;
			}
            OutConnection.Push();
		}
		#endregion
	}
}
