/*
 * Groups the payload classes for home run derby events inside one container class. Each derives
 * from GameEventArgs, so it inherits the id, start time and state stamps. Each is marked
 * Serializable so it can be serialized with the GameEventMessage that carries it.
 */
namespace Game
{
    public class HomeRunDerbyEventArgs
    {
        [System.Serializable]
        public class SwingResultArgs : GameEventArgs
        {
            public int swingRemaining;
            public HomeRunDerbySwingResult result;
            public int points;
        }

        [System.Serializable]
        public class HitTargetArgs : GameEventArgs
        {
            public HitTargetDataState hitTarget;
        }

        /// <summary>
        /// Names the struck ball and target by SharedObjectId, so both sides can refer to the same
        /// objects.
        /// </summary>
        [System.Serializable]
        public class TargetHitArgs : GameEventArgs
        {
            public SharedObjectId ballId;
            public SharedObjectId hitTargetId;
            /// <summary>
            /// Which zone of the hit target was struck, as an index.
            /// </summary>
            public int hitZoneIndex;
            public int points;
        }

        /// <summary>
        /// Landing distance, time and bounce count for one ball, together with the points it
        /// scored.
        /// </summary>
        [System.Serializable]
        public class DerbyHitResultArgs : GameEventArgs
        {
            public SharedObjectId ballId;
            public float landingDistance;
            public float landingTime;
            public int bounces;
            public int points;
        }

        [System.Serializable]
        public class StreakArgs : GameEventArgs
        {
            public int streakCount;
        }

        /// <summary>
        /// Carries both the time left and the time just added, so a listener does not need to keep
        /// its own total.
        /// </summary>
        [System.Serializable]
        public class BonusTimeArgs : GameEventArgs
        {
            public float timeLeft;
            public float timeAdded;
        }
    }
}
