using System;

namespace UserInterface.Menus.Options
{
    /// <summary>A timer listener: it stands for the handler it is made of (one made of the same handler removes it).</summary>
    public class EventListener
    {
        private readonly Action<object, EventArgs> handler;

        public EventListener(Action<object, EventArgs> timeLeft_UpdateTimer)
        {
            handler = timeLeft_UpdateTimer;
        }

        public static implicit operator EventHandler(EventListener listener)
        {
            return (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), listener.handler.Target, listener.handler.Method);
        }
    }
}
