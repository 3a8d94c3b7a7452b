using System;
using Ixtarex.Sequences;

namespace SharedComponents.Utility
{
    /// <summary>
    /// One-value event payload, as WorldEventsExposer raises it with each render's RenderInfo.
    /// </summary>
    public class GenericEventArgs<T1> : EventArgs
    {
        public GenericEventArgs(T1 arg1)
        {
            Argument1 = arg1;
        }

        [Scriptable]
        public T1 Argument1
        {
            get;
            set;
        }
    }
}
