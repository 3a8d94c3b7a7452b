/*
 * Is built from an untyped event value and an Action<object> handler.
 */
using System;

namespace UserInterface.HUD.Commentaries
{
    public class EventWaiter
    {
        public EventWaiter(object loseLeadMessageWasCreated, Action<object> onLoseLeadMessageCreated)
        {
        }
    }
}
