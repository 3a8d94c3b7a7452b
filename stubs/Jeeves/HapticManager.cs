// Stand-in: the Jeeves client library's haptic feedback. No device vibrates here.
using System;

namespace Jeeves.ClientLib
{
    public static class HapticManager
    {
        public static void TriggerFeedback(object target, Enum feedback, Enum strength)
        {
        }
    }
}
