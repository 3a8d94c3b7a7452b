/*
 * Registry that binds actions to an input key plus an optional tap sequence, reached through a
 * static instance. Because _dictionary is keyed by Action, each action holds at most one
 * ControlScheme. Checker is the delegate shape for testing a tap sequence string.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Ixtarex.Engine;
using Ixtarex.Engine.Util;
using Ixtarex.Logs;

namespace SharedComponents.UserInterface.Diagnostics.VirtualController
{
    public class VirtualController
    {
        internal delegate bool Checker(string tapSequence);

        /// <summary>
        /// Immutable key and tap-sequence pair: both fields are readonly and set only by the
        /// constructor.
        /// </summary>
        private struct ControlScheme
        {
            public readonly InputManager.Key key;

            public readonly string tapSequence;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public ControlScheme(InputManager.Key key, string tapSequence)
            {
                this.key = key;
                this.tapSequence = tapSequence;
            }
        }

        private static VirtualController _instance;

        private readonly Dictionary<Action, ControlScheme> _dictionary;

        public static VirtualController Instance
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return null;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Bind(Action action, InputManager.Key key, string tapSequence = null)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Unbind(Action action)
        {
        }

        public VirtualController()
        {
        }
    }
}
