/*
 * Keeps an enum type plus parallel lists of member names and of their integer values as strings,
 * filling whichever list is missing from the other. Flags record which lists were supplied. Once
 * ValidateStartingList has marked the object validated, setting one list rebuilds the other while
 * m_TypeSet is false; before that, setters only store.
 */
using Ixtarex.Sequences;
using System;
using System.Collections.Generic;

namespace SharedComponents.Sequencer
{
	public class ErrorCheckedEnumList
	{ 
		protected bool m_Validated;
		protected bool m_NamesSet;
		protected bool m_ValuesSet;
		protected bool m_TypeSet;
		protected EnumTypeField m_targetEnumType;
        protected List<string> m_targetEnumNameList;
        protected List<string> m_targetEnumValueList;

        #region Properties
        public EnumTypeField EnumType
		{ 
			set
			{
				// Storing the type neither rebuilds the lists nor sets m_TypeSet.
				m_targetEnumType = value;
			}
		}
		public List<string> EnumNames
		{ 
			set
			{
				m_targetEnumNameList = value;
				m_NamesSet = true;
				if (m_Validated && !m_TypeSet)
				{
					BuildValueListUsingNameList();
				}
			}
		}
		public List<string> EnumValues
		{
			set
			{
				m_targetEnumValueList = value;
				m_ValuesSet = true;
				if (m_Validated && !m_TypeSet)
				{
					BuildNameListUsingValueList();
				}
			}
		}

		public void ValidateStartingList()
		{
			// A non-empty list counts as set even without a setter call; an empty one does not
			// clear a flag a setter already raised.
			if (m_targetEnumValueList.Count > 0)
			{
				m_ValuesSet = true;
			}
			if (m_targetEnumNameList.Count > 0)
			{
				m_NamesSet = true;
			}
			if (m_ValuesSet && !m_NamesSet)
			{
				BuildNameListUsingValueList();
			}
			if (m_NamesSet && !m_ValuesSet)
			{
				BuildValueListUsingNameList();
			}
			// If both lists stay empty and were never set, validation stays false, and later
			// setters only store.
			m_Validated = m_ValuesSet && m_NamesSet;
		}

		public void BuildNameListUsingValueList()
		{
			// Example: for an enum {A=0, B=2}, the value "2" adds "B". Values with no matching
			// member are dropped, so the lists can differ in length.
			Array e = Enum.GetValues(m_targetEnumType);
			m_targetEnumNameList = new List<string>();
			foreach (string value in m_targetEnumValueList)
			{
				foreach (Enum name in e)
				{
					if (Convert.ToInt32(name).ToString() == value)
					{
						m_targetEnumNameList.Add(name.ToString());
					}
				}
			}
		}

		public void BuildValueListUsingNameList()
		{
			m_targetEnumValueList = new List<string>();
			foreach (string s in m_targetEnumNameList)
			{
				// Example: "B" becomes "2". Enum.Parse is case-sensitive here and throws for a
				// name that is not in the enum.
				m_targetEnumValueList.Add(Convert.ToInt32(Enum.Parse(m_targetEnumType, s)).ToString());
			}
		}

		public void FillEnumListWithAllValues()
		{
			// With no type, both lists are left as they were.
			if (m_targetEnumType == null)
			{
				return;
			}
			// Both lists follow GetValues order, so index i of the names matches index i of the
			// values; the set flags are not touched.
			m_targetEnumValueList = new List<string>();
			Array e = Enum.GetValues(m_targetEnumType);
			foreach (Enum s in e)
			{
				m_targetEnumValueList.Add(((int)Convert.ToInt32(s)).ToString());
			}
			m_targetEnumNameList = new List<string>();
			foreach (Enum s in e)
			{
				m_targetEnumNameList.Add(s.ToString());
			}
		}

		#endregion

	}
}
