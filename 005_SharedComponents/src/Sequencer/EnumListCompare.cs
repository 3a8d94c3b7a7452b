using Ixtarex.Sequences;
using System;
using System.Collections.Generic;

namespace SharedComponents.Sequencer
{
    /// <summary>
    /// <para>Sequencer block for comparing a given value to a list of enums. </para>
    /// Outputs one way if value is contained, another way otherwise.
    /// </summary>
    [SequenceBlock(
    "Enum List Compare",
    "Util"  // For docs
    )]
    public class EnumListCompare : ActionBlock
    {
        #region SequenceEditorInspector API
        /// <summary>
        /// If TypeField has a non null Type, it will constrain the editable values displayed by  
        /// the properties inspector to—and only allow—properties of the given type.
        /// </summary>
        [BlockPropertyAttribute]
        public EnumTypeField EnumType
        {
            // Like the other block properties here, EnumType is write-only and is exposed to the
            // sequence editor through BlockPropertyAttribute.
            set
            {
            }
        }

        /// <summary>
        /// This is an editor-facing list of strings, shown in the block inspector.
        /// </summary>
        [BlockPropertyAttribute]
        public List<string> EnumNameList
        {
            set
            {
            }
        }

        /// <summary>
        /// This is an editor-facing list of strings, shown in the block inspector next to
        /// EnumNameList.
        /// </summary>
        [BlockPropertyAttribute]
        public List<string> EnumValueList
        {
            set
            {
            }
        }

        [BlockPropertyAttribute]
        public bool FillListWithOptions
        {
            set
            {
            }
        }

        /// <summary>
        /// The connections have private setters, so only the block itself can assign them.
        /// </summary>
        public Connection InConnection
        {
            get; private set;
        }

        /// <summary>
        /// Run takes this output when the value is contained in the list.
        /// </summary>
        public Connection OutContainConnection
        {
            get; private set;
        }

        /// <summary>
        /// Run takes this output for every other case, when the value is not found.
        /// </summary>
        public Connection OutDoesNotContainConnection
        {
            get; private set;
        }

        protected ErrorCheckedEnumList EnumList
        {
            set
            {
            }
        }
        #endregion

        /// <summary>
        /// The input is typed as object, so one block type can compare values of any enum.
        /// </summary>
        protected SequenceProperty<object> m_InputEnum;
        ErrorCheckedEnumList enumList;

        /// <summary>
        /// Constructor
        /// </summary>
        public EnumListCompare()
        {
        }

        /// <summary>
        /// Method that is called on block running. Either passes on one direction or other according to comparison.
        /// </summary>
        public override void Run(Connection input, IScriptContext context, RunResult result)
        {
        }
    }
}
