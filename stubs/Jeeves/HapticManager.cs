// Stand-in: the Jeeves client library's haptic feedback. No device vibrates here; it keeps the last
// feedback asked for and how many were asked.
using System;

namespace Jeeves.ClientLib
{
    public static class HapticManager
    {
        public static object LastTarget { get; private set; }
        public static Enum LastFeedback { get; private set; }
        public static Enum LastStrength { get; private set; }
        public static int Count { get; private set; }

        public static void TriggerFeedback(object target, Enum feedback, Enum strength)
        {
            LastTarget = target;
            LastFeedback = feedback;
            LastStrength = strength;
            Count++;
        }
    }
}
