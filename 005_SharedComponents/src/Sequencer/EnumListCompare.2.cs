/*
 * Routes a sequence between two outputs depending on whether an input value's text matches one of
 * a configured list of enum names. The block's editable properties forward to an
 * ErrorCheckedEnumList, so the type, names and values live there rather than in this class. Run
 * evaluates the "Input Enum" property, turns it into a string, and compares it with each entry of
 * EnumNameList. A match selects "Contains Connection", and no match selects "Does Not Contain
 * Connection".
 */
using System;
using System.Collections.Generic;
using Ixtarex.Aspects;
using Ixtarex.Sequences;
using Ixtarex.Util;

namespace SharedComponents.Sequencer
{
    [SequenceBlock("Enum List Compare", "Util")]
    public class EnumListCompare : ActionBlock
    {
        #region BlockProperties
        /// <summary>
        /// Evaluated against the script context on every Run, so it reflects whatever the input
        /// currently holds.
        /// </summary>
        protected SequenceProperty<object> m_InputEnum;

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
        /// Run matches against this list only; EnumValueList is stored on EnumList but is not read
        /// by Run.
        /// </summary>
        [BlockProperty]
        public List<string> EnumNameList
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
            // Acts as a button: reading always gives false, and only assigning true fills the list
            // through EnumList.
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

        public Connection InConnection { get; private set; }

        public Connection OutContainConnection { get; private set; }
        public Connection OutDoesNotContainConnection { get; private set; }

        protected ErrorCheckedEnumList EnumList { get; set; } = new ErrorCheckedEnumList();
        
        public EnumListCompare()
        {
            InConnection = AddInput("in");

            OutContainConnection = AddOutput("Contains Connection");
            OutDoesNotContainConnection = AddOutput("Does Not Contain Connection");

            m_InputEnum = AddProperty<object>("Input Enum", true, true, "");
        }

        #region Run
        public override void Run(Connection input, IScriptContext context, RunResult result)
        {

            object objEnum = m_InputEnum.Evaluate(context);
            string enumString = string.Empty;

            // A null input returns without calling result.Set, so neither output is chosen.
            if( objEnum == null )
            {
                return;
            }
            Type objEnumType = objEnum.GetType();
            //Conversion Logic Here

            if (objEnum is EnumValueField)
            {
                EnumValueField enumField = objEnum as EnumValueField;
                // A null or empty EnumValueField also returns with no output set.
                if (enumField.Value == null || enumField.Value == string.Empty)
                {
                    return;
                }
                enumString = enumField.Value;
            }
            else if (MoreReflection.IsEnum(objEnumType))
            {
                // For an enum value, ToString yields the member name, so a value Red becomes
                // "Red".
                enumString = objEnum.ToString();
            }
            else
            {
                // Any other object, such as a plain string holding a name, is compared by its
                // ToString text.
                enumString = objEnum.ToString();
            }

            //string iterate, compare all names and return appropriate connection
            foreach (string s in EnumNameList)
            {
                // The comparison is exact and case-sensitive, and the first match wins. An empty
                // name list always leads to Does Not Contain.
                if (s == enumString)
                {
                    result.Set(OutContainConnection);
                    return;
                }
            }
            
            result.Set(OutDoesNotContainConnection);
        }

        #endregion
    }
}
