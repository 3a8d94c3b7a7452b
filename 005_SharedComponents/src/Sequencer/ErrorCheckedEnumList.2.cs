/*
 * Keeps a list of enum member names and a parallel list of their underlying numbers as strings,
 * for the enum type named by an EnumTypeField. Validation waits until the type, the names and the
 * values have each been assigned. The first time all three are present, the lists are paired index
 * by index and cleaned. After that, assigning names rebuilds the values, assigning values rebuilds
 * the names, and changing the type clears both lists. The reflection helpers return null rather
 * than throwing when the type isn't an enum or no member matches.
 */
using System;
using System.Collections.Generic;
using Ixtarex.Sequences;
using Ixtarex.Util;

namespace SharedComponents.Sequencer
{
    public class ErrorCheckedEnumList
    {
        public EnumTypeField EnumType
        {
            get
            {
                return m_targetEnumType;
            }

            set
            {
                // Acts only when the new field differs by reference and, unless one side is null,
                // by its Value string.
                if (m_targetEnumType != value &&
                    (m_targetEnumType == null ||
                    value == null ||
                    m_targetEnumType.Value != value.Value))
                {
                    m_targetEnumType = value;
                    // Before the first validation, setting the type may complete setup and trigger
                    // validation. After validation, the old entries belong to the previous type,
                    // so both lists are emptied.
                    m_TypeSet = true;
                    if (m_Validated == false && IsSetUp())
                    {
                        ValidateStartingList();
                    }
                    else if (m_Validated)
                    {
                        m_targetEnumNameList.Clear();
                        m_targetEnumValueList.Clear();
                    }

                }

                // Stores the value even when no change was detected, so a different object with
                // the same Value replaces the old one without touching the lists.
                m_targetEnumType = value;
            }
        }

        public List<string> EnumNames
        {
            get
            {
                // Reading can run the deferred validation, so the returned list may differ from
                // the one assigned.
                if (m_Validated == false && IsSetUp())
                {
                    ValidateStartingList();
                }

                return m_targetEnumNameList;
            }

            // The assigned list is kept by reference, and later validation clears and refills that
            // same list in place.
            set
            {
                m_targetEnumNameList = value;
                m_NamesSet = true;

                if (m_Validated == false && IsSetUp())
                {
                    ValidateStartingList();
                }
                else if (m_Validated)
                {
                    // Once validated, the values are rebuilt from the surviving names.
                    ValidateNameList();
                }
            }
        }

        public List<string> EnumValues
        {
            get
            {
                if (m_Validated == false && IsSetUp())
                {
                    ValidateStartingList();
                }

                return m_targetEnumValueList;
            }

            set
            {
                m_targetEnumValueList = value;
                m_ValuesSet = true;

                if (m_Validated == false && IsSetUp())
                {
                    ValidateStartingList();
                }
                else if (m_Validated)
                {
                    // Once validated, the names are rebuilt from the surviving values.
                    ValudateValueList();
                }
            }
        }

        /// <summary>
        /// Pairs names[i] with values[i] up to the shorter list's length and drops any surplus.
        /// When one half of a pair is invalid, it is filled from the other half. Take an enum with
        /// A=0 and B=2, names ["A","X"] and values ["7","2"]. The first pair gets "0" from A, the
        /// second gets "B" from 2, giving ["A","B"] and ["0","2"]. A pair with neither half valid
        /// is dropped.
        /// </summary>
        public void ValidateStartingList()
        {
            Type eType = Type.GetType(m_targetEnumType.Value);

            // When the type name can't be resolved, nothing changes and m_Validated stays false,
            // so a later access tries again.
            if (eType == null)
            {
                return;
            }

            List<string> validNames = new List<string>();
            List<string> validValues = new List<string>();

            for (int i = 0; i < m_targetEnumNameList.Count && i < m_targetEnumValueList.Count; ++i)
            {
                string readName = ValidateName(m_targetEnumNameList[i], eType);
                string readValue = ValidateValue(m_targetEnumValueList[i], eType);

                if (readName == null && readValue != null)
                {
                    readName = GetNameWithValue(readValue, eType);
                }

                if (readName != null && readValue == null)
                {
                    readValue = GetValueWithName(readName, eType);
                }

                if (readName != null && readValue != null)
                {
                    validNames.Add(readName);
                    validValues.Add(readValue);
                }
            }

            m_targetEnumNameList.Clear();
            m_targetEnumNameList.AddRange(validNames.ToArray());

            m_targetEnumValueList.Clear();
            m_targetEnumValueList.AddRange(validValues.ToArray());

            m_Validated = true;
        }

        /// <summary>
        /// Removes names that aren't members, then rebuilds the values from the names. Returns
        /// whether any name was removed, or false when the type can't be resolved.
        /// </summary>
        public bool ValidateNameList()
        {
            bool adjusted = false;

            Type eType = Type.GetType(m_targetEnumType.Value);

            if (eType == null)
            {
                return false;
            }

            for (int i = 0; i < m_targetEnumNameList.Count; ++i)
            {
                string validName = ValidateName(m_targetEnumNameList[i], eType);

                if (validName == null)
                {
                    adjusted = true;
                    m_targetEnumNameList.RemoveAt(i);
                    // Steps back so the element that shifted into slot i is checked too.
                    --i;
                }
            }

            BuildValueListUsingNameList();

            return adjusted;
        }

        /// <summary>
        /// Mirrors ValidateNameList for the value list, then rebuilds the names from the values.
        /// </summary>
        public bool ValudateValueList()
        {
            bool adjusted = false;

            Type eType = Type.GetType(m_targetEnumType.Value);

            if (eType == null)
            {
                return false;
            }

            for (int i = 0; i < m_targetEnumValueList.Count; ++i)
            {
                string validValue = ValidateValue(m_targetEnumValueList[i], eType);

                if (validValue == null)
                {
                    adjusted = true;
                    m_targetEnumValueList.RemoveAt(i);
                    --i;
                }
            }

            BuildNameListUsingValueList();

            return adjusted;
        }

        public void BuildNameListUsingValueList()
        {
            Type eType = Type.GetType(m_targetEnumType.Value);

            if (eType == null)
            {
                return;
            }

            m_targetEnumNameList.Clear();

            foreach (string value in m_targetEnumValueList)
            {
                // When several members share a value, the first matching name in GetEnumNames
                // order is used.
                m_targetEnumNameList.Add(GetNameWithValue(value, eType));
            }
        }

        public void BuildValueListUsingNameList()
        {
            Type eType = Type.GetType(m_targetEnumType.Value);

            if (eType == null)
            {
                return;
            }

            m_targetEnumValueList.Clear();

            foreach (string name in m_targetEnumNameList)
            {
                m_targetEnumValueList.Add(GetValueWithName(name, eType));
            }
        }

        /// <summary>
        /// Compares case-sensitively against the declared names. Returns the input on a match and
        /// null otherwise.
        /// </summary>
        public string ValidateName(string name, Type targetType)
        {
            if (!MoreReflection.IsEnum(targetType))
            {
                return null;
            }

            string[] names = targetType.GetEnumNames();

            foreach (string targetName in names)
            {
                if (String.Compare(targetName, name) == 0)
                {
                    return name;
                }
            }

            return null;
        }

        public string ValidateValue(string value, Type targetType)
        {
            if (!MoreReflection.IsEnum(targetType))
            {
                return null;
            }

            Type underlay = targetType.GetEnumUnderlyingType();

            if (underlay == null)
            {
                return null;
            }

            var values = targetType.GetEnumValues();

            foreach (var targetEnumValue in values)
            {
                // Each member is converted to its underlying integer type, so the match is against
                // its number as text, such as "2".
                string targetValue = Convert.ChangeType((targetEnumValue), underlay).ToString();

                if (String.Compare(targetValue, value) == 0)
                {
                    return value;
                }
            }

            return null;
        }

        public string GetValueWithName(string name, Type targetType)
        {
            if (!MoreReflection.IsEnum(targetType))
            {
                return null;
            }

            Type underlay = targetType.GetEnumUnderlyingType();

            if (underlay == null)
            {
                return null;
            }

            String[] names = targetType.GetEnumNames();
            var values = targetType.GetEnumValues();

            // Relies on GetEnumNames and GetEnumValues listing members in the same order, so
            // names[i] and values[i] describe one member.
            for (int i = 0; i < values.Length; ++i)
            {
                if (names[i] == name)
                {
                    return Convert.ChangeType(values.GetValue(i), underlay).ToString();
                }
            }

            return null;
        }

        public string GetNameWithValue(string Value, Type targetType)
        {
            if (!MoreReflection.IsEnum(targetType))
            {
                return null;
            }

            Type underlay = targetType.GetEnumUnderlyingType();

            if (underlay == null)
            {
                return null;
            }

            String[] names = targetType.GetEnumNames();
            var values = targetType.GetEnumValues();

            for (int i = 0; i < values.Length; ++i)
            {
                string memberValue = Convert.ChangeType(values.GetValue(i), underlay).ToString();
                if (memberValue == Value)
                {
                    return names[i];
                }
            }

            return null;
        }

        /// <summary>
        /// Replaces the names with every member of the enum and derives matching values. Does
        /// nothing when the type field is empty or unresolved, and leaves the Set and validated
        /// flags unchanged.
        /// </summary>
        public void FillEnumListWithAllValues()
        {
            if (m_targetEnumType == null || m_targetEnumType.Value == null || m_targetEnumType.Value == string.Empty)
            {
                return;
            }

            Type eType = Type.GetType(m_targetEnumType.Value);

            if (eType == null)
            {
                return;
            }

            String[] names = eType.GetEnumNames();

            m_targetEnumNameList.Clear();
            m_targetEnumNameList.AddRange(names);

            BuildValueListUsingNameList();
        }

        /// <summary>
        /// True only when the type field has a non-empty Value, both lists exist, and the type,
        /// names and values have each gone through their setters.
        /// </summary>
        protected bool IsSetUp()
        {
            if (m_targetEnumType == null)
            {
                return false;
            }

            if (m_targetEnumType.Value == null || m_targetEnumType.Value == string.Empty)
            {
                return false;
            }

            if (m_TypeSet == false)
            {
                return false;
            }

            if (m_targetEnumNameList == null || m_targetEnumValueList == null)
            {
                return false;
            }

            if (m_ValuesSet == false || m_NamesSet == false)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// m_Validated records that the starting pair of lists has been reconciled. The three Set
        /// flags record which setters have run.
        /// </summary>
        protected bool m_Validated = false;
        protected bool m_NamesSet = false;
        protected bool m_ValuesSet = false;
        protected bool m_TypeSet = false;

        protected EnumTypeField m_targetEnumType = new EnumTypeField(string.Empty);
        protected List<string> m_targetEnumNameList = new List<string>();
        protected List<string> m_targetEnumValueList = new List<string>();
    }
}
