using System;

namespace UserInterface.Menus.Options
{
    public class EventListener
    {
        public EventListener(Action<object, EventArgs> timeLeft_UpdateTimer)
        {
        }
    }
}
