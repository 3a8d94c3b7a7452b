/*
 * Derives from the engine's EventDispatcher and adds a DebugChanged event with its own handler
 * type plus a DispatchDebugChanged method, each marked NoInlining so the JIT keeps it as a
 * separate call.
 */
using Ixtarex.Engine.UI.Flash.Events;
using System.Runtime.CompilerServices;
using Ixtarex.Engine.UI.Flash.Display;

namespace UserInterface.Managers
{
    public class GlobalEventDispatcher : EventDispatcher
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public GlobalEventDispatcher() : base()
        {
        }

        /// <summary>
        /// Handlers receive the dispatcher that raised the event and the Event object it raised.
        /// </summary>
        public delegate void GenericEventHandler(EventDispatcher sender, Event e);
        GenericEventHandler debugChangedHandler;

        public event GenericEventHandler DebugChanged
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            add { }

            [MethodImpl(MethodImplOptions.NoInlining)]
            remove { }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DispatchDebugChanged()
        { }
    }
}
