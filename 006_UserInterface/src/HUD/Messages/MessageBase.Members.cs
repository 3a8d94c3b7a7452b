using System;

namespace UserInterface.HUD.Messages
{
    partial class MessageBase
    {
        /// <summary>The events a message raises (MessagesDisplay waits for FINISHED to show the next one).</summary>
        public static class EventType
        {
            public const string FINISHED = "finished";
        }

        /// <summary>Calls the handler with this message when the event of that type is dispatched.</summary>
        public void AddEventListener(string type, Handler handler)
        {
            AddEventListener(type, (EventHandler)((sender, e) => handler(this)));
        }
    }
}
