/*
 * A sequence block with "Value" and "Start" inputs, a "Default" output and named outputs. Its enum
 * settings live in an ErrorCheckedEnumList created by the constructor, so the property setters can
 * forward to it at once. Init validates that list, then creates the connections. m_outConnections
 * is a deferred query over m_Connections that skips the Default connection. Run adds nothing
 * beyond the base block.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ixtarex.Sequences;

namespace SharedComponents.Sequencer
{
	[SequenceBlockAttribute("Enum Switch", "Util")]
	public class EnumSwitch : ActionBlock
	{
		#region Statics
		#endregion
		#region Members

		private ErrorCheckedEnumList enumList;
		protected Connection m_valueToCompareConnection;
		protected Connection m_startConnection;
		protected Connection m_defaultConnection;
		protected IEnumerable<Connection> m_outConnections;
		#endregion

		#region Properties
		[BlockProperty]
		public EnumTypeField EnumType
		{
			set 
			{
				enumList.EnumType = value;
			}
		}

		[BlockProperty]
		public List<string> Outputs
		{
			set
			{
				m_Outputs = value;
				OnOutputsChanged();
                // Where is deferred, so each enumeration reflects m_Connections as it is then,
                // always without the Default connection.
                m_outConnections = m_Connections.Where(X => X != m_defaultConnection);
            }
		}
		[BlockProperty]
		public List<string> EnumValueList
		{
			set
			{
				enumList.EnumValues = value;
			}
		}
		[BlockProperty]
		public bool FillListWithOptions
		{
			set
			{
				// False does nothing; it does not clear lists that were already filled.
				if (value == true)
				{
					enumList.FillEnumListWithAllValues();
				}
			}
		}
		protected void SwitchBlock_Changed(object sender, EventArgs e)
		{
		}

        /// <summary>
        /// Hook for subclasses, called after m_Outputs is stored and before m_outConnections is
        /// reassigned.
        /// </summary>
        protected virtual void OnOutputsChanged()
        {

        }

		protected ErrorCheckedEnumList EnumList
		{
			set 
			{
				enumList = value;
			}
		}
		#endregion



		#region Implementation

		public override string Text
		{
			get
			{
				return (m_Name + " (Out : " + m_Outputs + ")");
			}
		}
		
		public EnumSwitch()
		{
			IsSwitchNode = true;
            EnumList = new ErrorCheckedEnumList();
        }
		
		public override void Init()
		{
			base.Init();
            // Runs before the connections exist; it reads both lists' Count, so both must be
            // non-null by then.
            enumList.ValidateStartingList();
            // "Value" accepts any Enum.
            m_valueToCompareConnection = CreateConnection("Value", Connection.Direction.IN, typeof(Enum));
			m_startConnection = CreateConnection("Start", Connection.Direction.IN, typeof(bool));
			m_defaultConnection = CreateConnection("Default", Connection.Direction.OUT, typeof(bool));
			m_outConnections = m_Connections.Where(X => X != m_defaultConnection);
        }

		public override void Init(IScriptContext context)
		{
			base.Init(context);
		}
		public override void Run(Connection input, IScriptContext context, RunResult result)
		{
			base.Run(input, context, result);
		}
		#endregion
	}
}
