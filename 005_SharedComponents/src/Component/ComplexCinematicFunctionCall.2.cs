/*
 * Lets a public method of a component be chosen by a signature string and called through
 * reflection, with its arguments stored as text. FunctionList scans TargetClass for methods whose
 * parameters all have supported types. It offers their signatures, in the form Name(type|type), as
 * choices for FunctionSignatue. Setting that signature parses it and rebuilds ParameterList with
 * one empty value per resolved type. Once the values are filled in, turning CallFuncion from false
 * to true makes RunFunction find the matching overload, convert each stored string through
 * GetAsObject and invoke it. TargetClass must be set before either the list or the call can find
 * anything.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using Ixtarex.Engine;
using Ixtarex.Util;
using Ixtarex.Aspects;

namespace SharedComponents.Component
{
    public class ComplexCinematicFunctionCall : Ixtarex.Engine.Component
    {
        /// <summary>
        /// Holds the selected signature exactly as chosen; FunctionName and ParseFunctionName both
        /// derive from it.
        /// </summary>
        public string m_functionName = string.Empty;

        [List(false, false)]
        public List<FuncitonParameter> ParameterList { get; set; } = new List<FuncitonParameter>();

        /// <summary>
        /// Last value written to CallFuncion; while it stays true, further writes of true do not
        /// call again.
        /// </summary>
        protected bool m_functionCalled = false;

        /// <summary>
        /// One argument kept as two strings: the short assembly-qualified name of its type and its
        /// value as text.
        /// </summary>
        [Serializable]
        public class FuncitonParameter
        {
            [InfoText]
            public string TypeInfo { get; set; }

            /// <summary>
            /// Resolved on every read, so it is null whenever TypeInfo names no type that can be
            /// loaded.
            /// </summary>
            public Type TargetType
            {
                get { return ConvertFromStringToType(TypeInfo); }
            }

            public string Value { get; set; }

            public FuncitonParameter()
            {
                TypeInfo = string.Empty;
                Value = string.Empty;
            }

            public FuncitonParameter(string value, string typeInfo)
            {
                TypeInfo = typeInfo;
                Value = value;
            }

            /// <summary>
            /// Accepts string, Vector3, float, int, bool and any enum; FunctionList uses this to
            /// drop methods that take other parameter types.
            /// </summary>
            public static bool IsSupportedType(Type type)
            {
                if (type == typeof(string))
                    return true;
                if (type == typeof(Vector3))
                    return true;
                if (type == typeof(float))
                    return true;
                if (type == typeof(int))
                    return true;
                if (type == typeof(bool))
                    return true;
                if (type.IsEnum)
                    return true;

                return false;
            }

            /// <summary>
            /// The five built-in types are matched against their short names directly. Anything
            /// else, such as an enum, goes through Type.GetType, which yields null when the name
            /// cannot be resolved.
            /// </summary>
            public static Type ConvertFromStringToType(string typeName)
            {
                if (typeName == MoreReflection.GetShortAssemblyQualifiedName(typeof(string)))
                {
                    return typeof(string);
                }
                else if (typeName == MoreReflection.GetShortAssemblyQualifiedName(typeof(Vector3)))
                {
                    return typeof(Vector3);
                }
                else if (typeName == MoreReflection.GetShortAssemblyQualifiedName(typeof(bool)))
                {
                    return typeof(bool);
                }
                else if (typeName == MoreReflection.GetShortAssemblyQualifiedName(typeof(float)))
                {
                    return typeof(float);
                }
                else if (typeName == MoreReflection.GetShortAssemblyQualifiedName(typeof(int)))
                {
                    return typeof(int);
                }

                return Type.GetType(typeName);
            }

            /// <summary>
            /// Parses Value into the resolved type. Each branch tries its parser and, on failure,
            /// falls through to the later checks, so a bool whose text is neither true nor false
            /// ends with null. Float text is read with the invariant culture, so 1.5 parses the
            /// same everywhere; int parsing uses the current culture.
            /// </summary>
            public object GetAsObject()
            {
                Type t = TargetType;
                if (t == null)
                    return null;
                if (t.IsAssignableFrom(typeof(bool)))
                {
                    bool retVal = false;
                    if (bool.TryParse(Value, out retVal))
                    {
                        return retVal;
                    }
                }
                if (t.IsAssignableFrom(typeof(Vector3)))
                {
                    Vector3 retVal = Vector3.Zero;
                    if (Vector3.TryParse(Value, out retVal))
                    {
                        return retVal;
                    }
                }
                if (t.IsAssignableFrom(typeof(float)))
                {
                    float retVal = 0;
                    if (float.TryParse(Value, NumberStyles.Float, CultureInfo.InvariantCulture, out retVal))
                    {
                        return retVal;
                    }
                }
                if (t.IsAssignableFrom(typeof(int)))
                {
                    int retVal = 0;
                    if (int.TryParse(Value, out retVal))
                    {
                        return retVal;
                    }
                }
                if (t.IsAssignableFrom(typeof(string)))
                {
                    return Value;
                }
                else if (t.IsEnum)
                {
                    // Enum names are matched case-sensitively; empty or unknown text makes
                    // Enum.Parse throw ArgumentException.
                    return Enum.Parse(t, Value);
                }
                return null;
            }

            /// <summary>
            /// Does the same conversions, chosen by T rather than TypeInfo, but a failed parse
            /// returns default(T) at once. With Value 2.5, GetAsValue&lt;float&gt; gives 2.5f; with
            /// abc it gives 0. Enums are not handled here and also give default(T).
            /// </summary>
            public T GetAsValue<T>() where T : IConvertible
            {
                if (typeof(T).IsAssignableFrom(typeof(bool)))
                {
                    bool retVal = false;
                    if (bool.TryParse(Value, out retVal))
                    {
                        return (T)Convert.ChangeType(retVal, typeof(T));
                    }
                    return default(T);
                }
                if (typeof(T).IsAssignableFrom(typeof(Vector3)))
                {
                    Vector3 retVal = Vector3.Zero;
                    if (Vector3.TryParse(Value, out retVal))
                    {
                        return (T)Convert.ChangeType(retVal, typeof(T));
                    }
                    return default(T);
                }
                if (typeof(T).IsAssignableFrom(typeof(float)))
                {
                    float retVal = 0;
                    if (float.TryParse(Value, NumberStyles.Float, CultureInfo.InvariantCulture, out retVal))
                    {
                        return (T)Convert.ChangeType(retVal, typeof(T));
                    }
                    return default(T);
                }
                if (typeof(T).IsAssignableFrom(typeof(int)))
                {
                    int retVal = 0;
                    if (int.TryParse(Value, out retVal))
                    {
                        return (T)Convert.ChangeType(retVal, typeof(T));
                    }
                    return default(T);
                }
                if (typeof(T).IsAssignableFrom(typeof(string)))
                {
                    return (T)Convert.ChangeType(Value, typeof(T));
                }
                return default(T);
            }
        }

        /// <summary>
        /// Rebuilt on every read from each public method of TargetClass, including inherited ones
        /// and property accessors, whose parameters are all supported. Key and value are both the
        /// signature, for example Reset() when there are no parameters. A repeated signature is
        /// added once. Assignments are ignored.
        /// </summary>
        public Dictionary<string, string> FunctionList
        {
            get
            {
                Dictionary<string, string> ls = new Dictionary<string, string>();
                if (TargetClass == null)
                    return ls;

                Type type = TargetClass.GetType();
                MethodInfo[] methods = type.GetMethods();
                foreach (MethodInfo method in methods)
                {
                    ParameterInfo[] paramList = method.GetParameters();
                    bool isValidFunction = true;
                    string comaSepParameterList = string.Empty;
                    foreach (ParameterInfo paramInfo in paramList)
                    {
                        if (comaSepParameterList != string.Empty)
                        {
                            comaSepParameterList += "|";
                        }
                        // The type name is appended before the support check; when the check
                        // fails, isValidFunction becomes false and the partial text is discarded.
                        comaSepParameterList += MoreReflection.GetShortAssemblyQualifiedName(paramInfo.ParameterType);
                        if (paramInfo == null || !FuncitonParameter.IsSupportedType(paramInfo.ParameterType))
                        {
                            isValidFunction = false;
                            break;
                        }
                    }
                    if (isValidFunction && !ls.ContainsKey(method.Name + "(" + comaSepParameterList + ")"))
                    {
                        ls.Add(method.Name + "(" + comaSepParameterList + ")", method.Name + "(" + comaSepParameterList + ")");
                    }
                }
                return ls;
            }
            set
            {
            }
        }

        public Ixtarex.Engine.Component TargetClass { get; set; }

        /// <summary>
        /// Writing a signature stores it and rebuilds ParameterList, discarding any values already
        /// entered.
        /// </summary>
        [Choice("FunctionList")]
        public string FunctionSignatue
        {
            get { return m_functionName; }
            set
            {
                m_functionName = value;
                ParseFunctionName(m_functionName);
            }
        }

        /// <summary>
        /// Calls only on a change from false to true; to call again, it must first be set back to
        /// false.
        /// </summary>
        public bool CallFuncion
        {
            get { return m_functionCalled; }
            set
            {
                if (!m_functionCalled && value)
                {
                    RunFunction();
                }
                m_functionCalled = value;
            }
        }

        protected string FunctionName
        {
            get
            {
                if (m_functionName == null)
                    return string.Empty;
                return m_functionName.Split('(')[0];
            }
        }

        /// <summary>
        /// Splits a signature into a name and parameter types, and name must not be null. The
        /// substring skips the '(' and the final ')'. For Move(A|B), fName is Move (4 chars) in 10
        /// chars, so 4 characters are taken from index 5, giving A|B. Nothing between the
        /// parentheses, as in Stop() (4 &gt; 6 - 3), or no parentheses at all, gives an empty
        /// parameter list. An empty name before '(' leaves ParameterList as it was.
        /// </summary>
        public void ParseFunctionName(string name)
        {
            string fName = name.Split('(')[0];
            if (fName == string.Empty)
            {
                return;
            }
            if (fName.Length > (name.Length - 3))
            {
                SetupMethodFunctionArray(new Type[0]);
                return;
            }
            string[] paramListStr = name.Substring(Math.Min(fName.Length + 1, name.Length), name.Length - (2 + fName.Length)).Split('|');
            Type[] paramList = new Type[paramListStr.Length];
            for (int i = 0; i < paramListStr.Length; i++)
            {
                string param = paramListStr[i];
                paramList[i] = FuncitonParameter.ConvertFromStringToType(param);
            }
            SetupMethodFunctionArray(paramList);
        }

        /// <summary>
        /// Replaces ParameterList with one empty-valued entry per type. A null type, from a name
        /// that could not be resolved, adds no entry, so the list can be shorter than the
        /// signature. RunFunction then skips that overload because the counts differ.
        /// </summary>
        public void SetupMethodFunctionArray(Type[] parameterInfo)
        {
            if (parameterInfo.Length == 0)
            {
                // With no parameters, the list is replaced only when it is null or not empty, so
                // an existing empty list is kept.
                if (ParameterList == null || ParameterList.Count > 0)
                {
                    ParameterList = new List<FuncitonParameter>();
                }
                return;
            }

            ParameterList = new List<FuncitonParameter>(parameterInfo.Length);
            foreach (Type paramInfo in parameterInfo)
            {
                if (paramInfo != null)
                {
                    FuncitonParameter param = new FuncitonParameter(string.Empty, MoreReflection.GetShortAssemblyQualifiedName(paramInfo));
                    ParameterList.Add(param);
                }
            }
        }

        /// <summary>
        /// Scans the public methods of TargetClass for one whose name, parameter count and each
        /// exact parameter type match ParameterList. It converts the stored strings and invokes the
        /// first such overload. A value that fails to parse is passed as null. Exceptions from the
        /// invoked method propagate wrapped in TargetInvocationException.
        /// </summary>
        protected void RunFunction()
        {
            if (TargetClass == null)
                return;
            Type type = TargetClass.GetType();
            MethodInfo[] methods = type.GetMethods();
            string functionName = FunctionName;
            foreach (MethodInfo method in methods)
            {
                if (method.Name == functionName)
                {
                    ParameterInfo[] paramInfos = method.GetParameters();
                    if (paramInfos.Length != ParameterList.Count)
                        continue;
                    object[] paramList = new object[paramInfos.Length];
                    bool isValidFunction = true;
                    for (int i = 0; i < paramInfos.Length; i++)
                    {
                        // Types are compared for equality, not assignability, so a parameter
                        // declared as object never matches a stored int.
                        if (paramInfos[i].ParameterType != ParameterList[i].TargetType)
                        {
                            isValidFunction = false;
                            break;
                        }
                        paramList[i] = ParameterList[i].GetAsObject();
                    }
                    if (isValidFunction)
                    {
                        method.Invoke(TargetClass, paramList);
                        break;
                    }
                }
            }
        }
    }
}
