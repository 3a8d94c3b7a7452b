/*
 * Event arguments carrying two typed values, both exposed to scripting and still settable after
 * construction.
 */
using System;
using Ixtarex.Sequences;

namespace SharedComponents.Utility
{
    public class GenericEventArgs<T1, T2> : EventArgs
    {
        public GenericEventArgs(T1 arg1, T2 arg2)
        {
            Argument1 = arg1;
            Argument2 = arg2;
        }

        [Scriptable]
        public T1 Argument1
        {
            get;
            set;
        }

        [Scriptable]
        public T2 Argument2
        {
            get;
            set;
        }
    }
}
