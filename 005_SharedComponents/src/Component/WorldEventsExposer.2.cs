/*
 * Republishes the engine's start, post-start, update and render callbacks as scriptable events,
 * each raised only when it has handlers. Render wraps the RenderInfo in a new GenericEventArgs on
 * every call. A separate one-shot event follows the update event on the second update.
 */
using System;
using Ixtarex.Engine;
using Ixtarex.Sequences;
using SharedComponents.Utility;
using Ixtarex.Aspects;

namespace SharedComponents.Component
{
    [Scriptable]
    public class WorldEventsExposer : Ixtarex.Engine.Component
    {
        [Scriptable]
        public event EventHandler OnStartEvent;
        [Scriptable]
        public event EventHandler OnPostStartEvent;
        [Scriptable]
        public event EventHandler OnFlashSafeStartEvent;
        [Scriptable]
        public event EventHandler OnUpdateEvent;
        [Scriptable]
        public event EventHandler<GenericEventArgs<RenderInfo>> OnGraphicsUpdateEvent;

        /// <summary>
        /// Advances once per update from c_notSafe to c_safe to c_called, and never goes back.
        /// </summary>
        protected FlashCallState m_flashCallState = FlashCallState.c_notSafe;

        protected enum FlashCallState
        {
            c_notSafe,
            c_safe,
            c_called
        }

        public override void OnStart()
        {
            if (OnStartEvent != null)
                OnStartEvent(this, EventArgs.Empty);
        }
        public override void OnPostStart()
        {
            if (OnPostStartEvent != null)
                OnPostStartEvent(this, EventArgs.Empty);
        }
        public override void OnUpdate()
        {
            if (OnUpdateEvent != null)
                OnUpdateEvent(this, EventArgs.Empty);
            //Do this so we can start flash menus after the 1st update
            if (m_flashCallState == FlashCallState.c_safe)
            {
                if (OnFlashSafeStartEvent != null)
                    OnFlashSafeStartEvent(this, EventArgs.Empty);
                m_flashCallState = FlashCallState.c_called;
            }
            // Checked after the c_safe block so the first update only arms the state. Update one
            // moves c_notSafe to c_safe; update two raises OnFlashSafeStartEvent and sets
            // c_called. Reversing the two checks would fire it on the first update.
            if (m_flashCallState == FlashCallState.c_notSafe)
            {
                m_flashCallState = FlashCallState.c_safe;
            }
        }
        public override void OnRender(RenderInfo renderInfo)
        {
            if (OnGraphicsUpdateEvent != null)
                OnGraphicsUpdateEvent(this, new GenericEventArgs<RenderInfo>(renderInfo));
        }
    }
}
