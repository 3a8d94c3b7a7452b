using System;

namespace Game
{
    /// <summary>The network time the goal and daily-login managers read, and the pin their cheat time sets.</summary>
    public partial class NetworkTimeComponent
    {
        public static NetworkTimeComponent Instance
        {
            get { return Game.Instance.GetComponent<NetworkTimeComponent>(); }
        }

        /// <summary>Offset from the device clock while a last known time is pinned (SetLastKnownTime).</summary>
        private TimeSpan? m_lastKnownOffset;

        /// <summary>Whether the server's time has arrived.</summary>
        public bool HasSynchronizedTime => m_timeSynced;

        /// <summary>The server's time as it arrived.</summary>
        public DateTime NetworkDateTime => m_serverDateTime;

        /// <summary>
        /// The current time: from a pinned last known time on, the device clock moved by the pin's offset; else the
        /// server's time plus what has run since it arrived; before that, the device clock.
        /// </summary>
        public DateTime Now
        {
            get
            {
                if (m_lastKnownOffset.HasValue)
                    return DateTime.Now + m_lastKnownOffset.Value;
                if (m_timeSynced)
                    return m_serverDateTime + m_stopWatch.Elapsed;
                return DateTime.Now;
            }
        }

        public void SetLastKnownTime(DateTime time)
        {
            m_lastKnownOffset = time - DateTime.Now;
        }

        public void ClearLastKnownTime()
        {
            m_lastKnownOffset = null;
        }
    }
}
