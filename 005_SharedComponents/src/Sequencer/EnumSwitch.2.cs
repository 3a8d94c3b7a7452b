/*
 * Picks one of several dynamically built output connections by matching a value's string form
 * against output names, falling back to "default". The Outputs list, stored in an
 * ErrorCheckedEnumList, decides which named outputs exist. Init rebuilds the connection set from
 * that list, and a Changed handler calls Init again whenever the block is edited. Run converts the
 * "valueToCompare" parameter to a string and takes the first output whose name equals it.
 */
using System;
using System.Collections.Generic;
using Ixtarex.Aspects;
using Ixtarex.Sequences;
using System.Linq;

namespace SharedComponents.Sequencer
{
    [SequenceBlock("Enum Switch", "Util")]
    public class EnumSwitch : ActionBlock
    {
        #region Properties

        public override string Text { get => "Switch"; }

        [BlockProperty]
        public EnumTypeField EnumType
        {
            get
            {
                return EnumList.EnumType;
            }
            set
            {
                EnumList.EnumType = value;
            }
        }

        /// <summary>
        /// Each entry becomes an output connection of the same name when Init runs, in list order.
        /// </summary>
        [BlockProperty]
        public List<string> Outputs
        {
            get
            {
                return EnumList.EnumNames;
            }
            set
            {
                EnumList.EnumNames = value;
            }
        }

        [BlockProperty]
        public List<string> EnumValueList
        {
            get
            {
                return EnumList.EnumValues;
            }
            set
            {
                EnumList.EnumValues = value;
            }
        }

        //Button
        [BlockProperty]
        public bool FillListWithOptions
        {
            get
            {
                return false;
            }
            set
            {
                if (value)
                {
                    EnumList.FillEnumListWithAllValues();
                }
            }
        }
        #endregion

        protected Connection m_valueToCompareConnection;
        protected Connection m_startConnection;

        protected Connection m_defaultConnection;
        /// <summary>
        /// Holds a deferred LINQ query set in Init, so the Out filter is re-run each time Run
        /// enumerates it.
        /// </summary>
        protected IEnumerable<Connection> m_outConnections;

        protected ErrorCheckedEnumList EnumList { get; set; }

        public EnumSwitch()
        {
            m_startConnection = AddInput("in");
            m_defaultConnection = AddOutput("default");
            m_outConnections = new List<Connection>();

            m_valueToCompareConnection = AddParameter("valueToCompare", typeof(object), false);

            // Edits to the block raise Changed, and this handler rebuilds the connections through
            // Init.
            Changed += SwitchBlock_Changed;

            // Created after the Changed subscription, and before any property access, because
            // every property reads or writes through it.
            EnumList = new ErrorCheckedEnumList();
        }
        public override void Init()
        {
            base.Init();

            // The fixed connections go first, the named outputs follow, and default is added last.
            // Duplicate names create duplicate outputs, but only the first can ever be chosen.
            var connections = new List<Connection>() { InfoConnection, m_startConnection, m_valueToCompareConnection };
            
            foreach (string output in Outputs)
            {
                connections.Add(new Connection(output, this, ConnectionType.Out));
            }

            connections.Add(m_defaultConnection);

            RefreshConnections(connections);
            // This also includes the default connection, since it is an Out connection too.
            m_outConnections = Connections.Where(c => c.Type == ConnectionType.Out);
        }

        /// <summary>
        /// Left empty, so connections are built only by the parameterless Init.
        /// </summary>
        public override void Init(IScriptContext context)
        {
        }

        public override void Run(Connection input, IScriptContext context, RunResult result)
        {

            object objValue = m_valueToCompareConnection.GetValue(context);
            string valToCompare;

            if( objValue is string )
            {
                valToCompare = m_valueToCompareConnection.GetValue(context) as string;
            }
            else
            {
                try
                {
                    // Convert.ToString turns a null value into an empty string, which selects an
                    // output only if one is named "". An enum value becomes its member name.
                    valToCompare = Convert.ToString(objValue);
                }
                catch (Exception e)
                {
                    throw new SequenceException("valueToCompare cannot be converted to string", e.InnerException);
                }
            }

            
            
            Connection outConnection = m_defaultConnection;
            // Linear scan with exact, case-sensitive matching. For example, a value Mode.Fast
            // becomes "Fast" and picks the output named "Fast", while an unmatched value keeps the
            // default.
            foreach (Connection connection in m_outConnections)
            {
                if (connection.Name == valToCompare)
                {
                    outConnection = connection;
                    break;
                }
            }

            result.Set(outConnection);
        }

        protected void SwitchBlock_Changed(Object sender, EventArgs e)
        {
            // The handler is detached while Init runs so that any Changed raised during the
            // rebuild cannot call it again recursively.
            Changed -= SwitchBlock_Changed;
            Init();
            Changed += SwitchBlock_Changed;
        }

        protected virtual void OnOutputsChanged()
        {
            // Raising Changed here reaches SwitchBlock_Changed, which rebuilds the outputs.
            OnChanged();
        }
    }
}
