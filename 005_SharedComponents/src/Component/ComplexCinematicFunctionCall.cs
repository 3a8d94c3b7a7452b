/*
 * Declares a cinematic component that points at a target component and a function signature chosen
 * from FunctionList, with an editable list of typed parameters. Each FuncitonParameter pairs a
 * value string with type info and exposes a TargetType. SetupMethodFunctionArray takes an array of
 * types, and ParseFunctionName takes a name string.
 */
using Ixtarex.Engine;
using System;
using System.Collections.Generic;

namespace SharedComponents.Component
{
	public class ComplexCinematicFunctionCall : global::Ixtarex.Engine.Component
	{
		private Ixtarex.Engine.Component m_targetClass;
		public string m_functionName;
		private List<FuncitonParameter> m_functionParameters;

		protected bool m_functionCalled;

		[global::Ixtarex.Util.ListAttribute(false, false, true)]
		public System.Collections.Generic.List<FuncitonParameter> ParameterList
		{
			set
			{
			}
		}

		/// <summary>
		/// The string matches the FunctionList property declared below, so renaming that property
		/// breaks the link.
		/// </summary>
		[global::Ixtarex.Util.ChoiceAttribute("FunctionList")]
		public string FunctionSignatue
		{
			set
			{
			}
		}

		public bool CallFuncion
		{
			set
			{
			}
		}

		protected string FunctionName
		{
			get;
		}

		/// <summary>
		/// Marked Serializable, and has a parameterless constructor alongside the one that takes a
		/// value and type info.
		/// </summary>
		[Serializable]
		public class FuncitonParameter
		{
			private string m_typeInfo;
			private string m_value;

			[global::Ixtarex.Util.InfoTextAttribute]
			public string TypeInfo
			{
				set
				{
				}
			}
			
			
			public System.Type TargetType
			{
				get;
			}

			public string Value
			{
				set
				{
				}
			}

			public FuncitonParameter()
			{
			}

			public FuncitonParameter(string value, string typeInfo)
			{
			}
		}

		public void ParseFunctionName(string name)
		{
		}

		public Dictionary<string, string> FunctionList
		{
			set
			{
			}
		}

		public Ixtarex.Engine.Component TargetClass
		{
			set
			{
			}
		}

		public void SetupMethodFunctionArray(System.Type[] parameterInfo)
		{
		
		}

		protected void RunFunction()
		{
		}
	}
}
