// Stand-in: the Jeeves client library's haptic feedback. No device vibrates here; it counts the
// feedbacks asked for.
using System;

namespace Jeeves.ClientLib
{
    public static class HapticManager
    {
        public static int Count { get; private set; }

        public static void TriggerFeedback(object target, Enum feedback, Enum strength)
        {
            Count++;
        }
    }
}
