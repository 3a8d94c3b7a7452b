/*
 * Container for general-purpose event payloads. Each nested class is a Serializable GameEventArgs
 * carrying at most one value of a basic type.
 */
using System;

using Ixtarex.Engine;


namespace Game
{
    public class StandardEventArgs
    {
        /// <summary>
        /// The factory in GameEventArgs uses this payload when an event is broadcast without args.
        /// </summary>
        [Serializable]
        public class EmptyArg : GameEventArgs
        {

        }

        [Serializable]
        public class BoolArg : GameEventArgs
        {
            public bool value;
        }

        [Serializable]
        public class IntArg : GameEventArgs
        {
            public int value;
        }

        [Serializable]
        public class FloatArg : GameEventArgs
        {
            public float value;
        }

        [Serializable]
        public class Vector3Arg : GameEventArgs
        {
        }
    }
}
