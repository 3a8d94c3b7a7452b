using TORBELIX;
using TORBELIX.sim;

using DBGame;

using Ixtarex.Engine;


namespace Game.Components.Sim.HudIndicators
{
    /// <summary>
    /// One server-reported marker; position follows the linked visibility source while it is set,
    /// otherwise the cached m_worldPos.
    /// </summary>
    public class IndicatorEvent
    {
        public HudIndicatorTypes m_indicatorType;

        public short m_indicatorNetworkID; // This is the network ID of the player

        //If the player is a not null then we have a link to update the position
        public ISettableVisiblity m_visibility;

        //This world pos is for when the player at teh other end has logged off
        public Vector3 m_worldPos;

        public Time m_startTime;
        public float m_range;
        public float m_intensity;
        public float m_duration;

        public bool IsValidLink
        {
            get
            {
                if (m_visibility == null)
                {
                    return false;
                }

                return true;
            }
        }


        /// <summary>
        /// gets the position of the indicator, returns the world pos of object if still valid, else returns the cached value
        /// </summary>
        public Vector3 WorldPosition
        {
            get
            {
                if (IsValidLink)
                {
                    // Live position is preferred so the marker tracks a moving source.
                    return m_visibility.WorldPosition;
                }
                return m_worldPos;
            }
        }

        /// <summary>
        /// Whether or not the actual indicator will automatically end
        /// </summary>
        public bool HasLiftTime
        {
            get
            {
                if (m_indicatorType == HudIndicatorTypes.MovementType)
                {
                    return false;
                }
                return true;
            }
        }

        public float RangeSqr { get { return m_range * m_range; } }

        /// <summary>
        /// Size of the per-category arrays; category values must stay in 0..2.
        /// </summary>
        public static int IndicatorTypeCout()
        {
            return 3;
        }

        protected class DatabaseRefference
        {
            public float m_range;
            public float m_Intensity;
        }

        public IndicatorEvent() //empty ctor
        {
        }

        public IndicatorEvent(HudIndicatorConfig config)
        {
            m_range = config.m_range;
            m_intensity = config.m_intensity;
            m_indicatorType = config.m_name;
            m_duration = config.m_duration;
        }

        public bool IsStillActive(Time currentTime)
        {
            // Same rule as the expiry check in the manager: active until age passes the duration,
            // inclusive of the end.
            if ((currentTime - m_startTime).Seconds > m_duration)
            {
                return false;
            }
            return true;
        }

        public float IntensityAtLocation(Vector3 receivePos)
        {
            float dist = Vector3.Distance(receivePos, WorldPosition);
            // Falls linearly from full at the source to zero at m_range. Example: range 10,
            // distance 5 gives half intensity; a zero range divides by zero.
            float perc = 1.0f - Ixtarex.Engine.GameMath.Clamp01(dist / m_range);
            return m_intensity * perc;
        }
    }
}
