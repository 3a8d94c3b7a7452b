/*
 * Configures a time-driven home-run moment with a minimum and maximum distance from the barrier
 * and a flag for whether the home run is obvious.
 */
using Ixtarex;
using Ixtarex.Aspects;
using Ixtarex.Engine;

namespace Game
{
    [Component("Moment/Time/HomeRunMomentConfig")]
    [KeepInHeadlessMode(false)]
    public class HomeRunMomentConfig : MomentConfigTimeDriven, IFastAccess
    {
        float m_distanceFromBarrierMin;
        public float DistanceFromBarrierMin { set { m_distanceFromBarrierMin = value; } }

        float m_distanceFromBarrierMax;
        public float DistanceFromBarrierMax { set { m_distanceFromBarrierMax = value; } }

        bool m_isObviousHomerun;
        public bool IsObviousHomerun { set { m_isObviousHomerun = value; } }
    }
}
