/*
 * Calls a method on another component by name, picked from a list built through reflection.
 * FunctionList offers only public methods whose parameters all have default values or are
 * optional, so each can be invoked without arguments; FunctionName is chosen from that list.
 * Setting CallFuncion from false to true runs the chosen method once through RunFunction, and
 * setting it back to false rearms it. With no TargetClass the list is empty and nothing runs.
 */
using System.Collections.Generic;
using Ixtarex.Engine;
using Ixtarex.Util;
using System;
using System.Reflection;

namespace SharedComponents.Component
{
    public class CinematicFunctionCall : Ixtarex.Engine.Component
    {
        /// <summary>
        /// Built anew on each read from the target's public instance and static methods, inherited
        /// ones included. Overloads share one entry, kept once by name. A method with no parameters
        /// qualifies, since the inner loop never rejects it. The setter discards its value so the
        /// list cannot be assigned.
        /// </summary>
        public Dictionary<string, string> FunctionList
        {
            get
            {
                Dictionary <string, string> funcList = new Dictionary<string, string>();
                if(TargetClass == null)
                {
                    return funcList;
                }
                Type type = TargetClass.GetType();
                MethodInfo[] methodInfos = type.GetMethods();
                foreach (MethodInfo methodInfo in methodInfos)
                {
                    ParameterInfo[] parameterInfos = methodInfo.GetParameters();
                    bool isParamsOk = true;
                    foreach (ParameterInfo info in parameterInfos)
                    {
                        if (info == null || (!info.HasDefaultValue && !info.IsOptional))
                        {
                            isParamsOk = false;
                            break;
                        }
                    }
                    if (isParamsOk && !funcList.ContainsKey(methodInfo.Name))
                    {
                        funcList.Add(methodInfo.Name, methodInfo.Name);
                    }
                }
                return funcList;
            }
            set { }
        }
    
        [Choice("FunctionList")]
        public string FunctionName { get; set; }

        protected Ixtarex.Engine.Component m_targetClass;
        public Ixtarex.Engine.Component TargetClass
        {
            get
            {
                return m_targetClass;
            }
            set
            {
                m_targetClass = value;
            }
        }

        /// <summary>
        /// Only the false to true edge calls the function; the flag is stored after the call, so an
        /// exception from RunFunction leaves it false.
        /// </summary>
        public bool CallFuncion
        {
            get
            {
                return m_functionCalled;
            }
            set
            {
                if (!m_functionCalled && value)
                {
                    RunFunction();
                }

                m_functionCalled = value;
            }
        }

        protected bool m_functionCalled = false;

        /// <summary>
        /// Tries each public method named FunctionName in the order reflection returns them and
        /// invokes the first whose parameters all have defaults or are optional, then stops. Each
        /// argument is its declared default, or null for an optional parameter without one. If no
        /// overload qualifies, nothing happens.
        /// </summary>
        protected void RunFunction()
        {
            if(TargetClass == null)
            {
                return;
            }
            Type type = TargetClass.GetType();
            MethodInfo[] methodInfos = type.GetMethods();
            foreach(MethodInfo methodInfo in methodInfos)
            {
                if(methodInfo.Name == FunctionName)
                {
                    ParameterInfo[] parameterInfos = methodInfo.GetParameters();
                    object[] parameters = new object[parameterInfos.Length];
                    bool isParamsOk = true;
                    for(int i = 0; i < parameterInfos.Length; i++)
                    {
                        if(parameterInfos[i] == null || (!parameterInfos[i].HasDefaultValue && !parameterInfos[i].IsOptional))
                        {
                            isParamsOk = false;
                            break;
                        }
                        if (parameterInfos[i].HasDefaultValue)
                        {
                            parameters[i] = parameterInfos[i].DefaultValue;
                        }
                        else
                        {
                            parameters[i] = null;
                        }
                    }
                    if (isParamsOk)
                    {
                        // A static method ignores the target instance; an exception thrown inside
                        // the method reaches the caller wrapped by reflection.
                        methodInfo.Invoke(TargetClass, parameters);
                        break;
                    }
                }
            }
        }

    }
}
