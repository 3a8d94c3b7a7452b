using Ixtarex.Engine;

namespace Game.GameEvents
{
    /// <summary>
    /// The session's analytics events. No analytics service is here: an event is written to the log.
    /// </summary>
    public static class Session
    {
        /// <summary>A claim button became active for a trophy, at the player's progress out of max.</summary>
        public static void CreateClaimButtonActivated(string trophy, int progress, int maxProgress)
        {
            Log.Info("[analytics] ClaimButtonActivated {0} {1}/{2}", trophy, progress, maxProgress);
        }
    }
}
