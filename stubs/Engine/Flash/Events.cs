// Stand-in: the engine's Flash event dispatching (flash.events): listeners by event name, called in
// the order they were added; C# events of the display objects are listeners under their names.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Ixtarex.Engine.UI.Flash.Events
{
    public partial class EventDispatcher
    {
        private struct Listener
        {
            public Delegate Handler;
            public Action<object, EventArgs> Invoke;
        }

        private Dictionary<string, List<Listener>> _listeners;

        [System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public void AddEventListener(string type, EventHandler handler)
        {
            AddListener(type, handler, (s, e) => handler(s, e));
        }

        public void AddEventListener<T>(string type, EventHandler<T> handler) where T : EventArgs
        {
            AddListener(type, handler, (s, e) => handler(s, e as T));
        }

        [System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public void RemoveEventListener(string type, EventHandler handler)
        {
            RemoveListener(type, handler);
        }

        /// <summary>Flash's form with the capture flag; the stand-in has no capture phase, so the flag changes nothing.</summary>
        public void AddEventListener(string type, EventHandler handler, bool useCapture)
        {
            AddEventListener(type, handler);
        }

        public void RemoveEventListener(string type, EventHandler handler, bool useCapture)
        {
            RemoveEventListener(type, handler);
        }

        /// <summary>ActionScript's form: a listener under the event's name, handed the sender and the event.</summary>
        public void addEventListener<TArgs, TDispatcher>(string type, Impl.Function<TArgs, TDispatcher> handler) where TArgs : EventArgs
        {
            AddListener(type, handler, (s, e) => handler(s, e as TArgs));
        }

        public void removeEventListener<TArgs, TDispatcher>(string type, Impl.Function<TArgs, TDispatcher> handler) where TArgs : EventArgs
        {
            RemoveListener(type, handler);
        }

        /// <summary>A listener that is handed the clip that raised the event.</summary>
        public void AddEventListener(string type, Action<Display.MovieClip> handler)
        {
            AddListener(type, handler, (s, e) => handler(s as Display.MovieClip));
        }

        public void RemoveEventListener(string type, Action<Display.MovieClip> handler)
        {
            RemoveListener(type, handler);
        }

        public void AddEventListener(string type, Action<Display.MovieClip> handler, bool useCapture)
        {
            AddEventListener(type, handler);
        }

        /// <summary>A touch listener under the event's name (MovieClip.EventType.DOWN, MOVE, UP).</summary>
        public void AddEventListener(string type, Display.TouchEventHandler handler)
        {
            AddListener(type, handler, (s, e) => handler(s, e as Display.TouchEventArgs));
        }

        public void RemoveEventListener(string type, Display.TouchEventHandler handler)
        {
            RemoveListener(type, handler);
        }

        /// <summary>A touch listener that lets the touch go on to the objects below; the stand-in stops no touch, so it is a plain listener.</summary>
        public void AddEventListenerWithPassThrough(string type, Display.TouchEventHandler handler)
        {
            AddEventListener(type, handler);
        }

        public void RemoveEventListener<T>(string type, EventHandler<T> handler) where T : EventArgs
        {
            RemoveListener(type, handler);
        }

        /// <summary>Removes every listener of the event.</summary>
        public void RemoveEventListeners(string type)
        {
            _listeners?.Remove(type);
        }

        /// <summary>Adds handler to the event field, once: a handler already there is not added again.</summary>
        public void AddEventListenerOnce<T>(ref T field, T handler) where T : Delegate
        {
            field = (T)Delegate.Combine(Delegate.Remove(field, handler), handler);
        }

        /// <summary>Removes handler from the event field.</summary>
        public void DisposeEventListeners<T>(ref T field, T handler) where T : Delegate
        {
            field = (T)Delegate.Remove(field, handler);
        }

        /// <summary>Removes every listener of every event.</summary>
        public void DisposeEventListeners()
        {
            _listeners = null;
        }

        /// <summary>The handlers listening to an event, in the order they were added.</summary>
        public List<Delegate> GetEventListeners(string type)
        {
            var handlers = new List<Delegate>();
            if (_listeners != null && _listeners.TryGetValue(type, out var list))
                foreach (var listener in list)
                    handlers.Add(listener.Handler);
            return handlers;
        }

        /// <summary>Calls the listeners of type with args, those added while it runs excluded. A touch's listeners are
        /// handed what it reached (its target), wherever they listen on the way up.</summary>
        public void DispatchEvent(string type, EventArgs args)
        {
            if (_listeners == null || !_listeners.TryGetValue(type, out var list))
                return;
            foreach (var listener in list.ToList())
            {
                if (!list.Contains(listener))
                    continue;
                listener.Invoke((args as Display.TouchEventArgs)?.Target ?? this, args);
                if (args is Display.TouchEventArgs touch && touch.ImmediatePropagationStopped)
                    break;
            }
        }

        public void AddListener(string type, Delegate handler, Action<object, EventArgs> invoke)
        {
            if (handler == null)
                return;
            _listeners = _listeners ?? new Dictionary<string, List<Listener>>();
            if (!_listeners.TryGetValue(type, out var list))
                _listeners[type] = list = new List<Listener>();
            list.Add(new Listener { Handler = handler, Invoke = invoke });
        }

        /// <summary>Removes the last listener added with handler.</summary>
        public void RemoveListener(string type, Delegate handler)
        {
            if (handler == null || _listeners == null || !_listeners.TryGetValue(type, out var list))
                return;
            int i = list.FindLastIndex(l => Equals(l.Handler, handler));
            if (i >= 0)
                list.RemoveAt(i);
        }
    }
}

namespace Ixtarex.Engine.UI.Flash.Events.Impl
{
    /// <summary>An ActionScript listener: the sender and the event (TDispatcher names the kind of sender).</summary>
    public delegate void Function<TArgs, TDispatcher>(object sender, TArgs args);
}
