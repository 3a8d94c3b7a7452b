/*
 * Declares the waiter that HUDHRMenu.Wait takes, built from a value and an Action<object>
 * callback.
 */
using System;

namespace UserInterface.HUD.Commentaries
{
    public class TimerWaiter
    {
        public TimerWaiter(object value0, Action<object> onLoseLeadMessageElapsed)
        {
        }
    }
}
