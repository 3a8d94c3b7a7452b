/*
 * Time-driven moment configuration for a tag out, not kept in headless mode. It holds three float
 * values, MinTimeToTriggerBefore, StartTimeBuffer and FacingRotation. Each has a public setter and
 * a private getter over its backing field.
 */
using Ixtarex.Aspects;
using Ixtarex.Engine;
using Ixtarex.Util;

namespace Game
{
    [Component("Moment/Time/TagOutMomentConfig")]
    [KeepInHeadlessMode(false)]
    public class TagOutMomentConfig : MomentConfigTimeDriven
    {
        float m_minTimeToTriggerBefore;
        float m_startTimeBuffer;
        float m_facingRotation;

        public float MinTimeToTriggerBefore { private get { return m_minTimeToTriggerBefore; } set { m_minTimeToTriggerBefore = value; } }
        public float StartTimeBuffer { private get { return m_startTimeBuffer; } set { m_startTimeBuffer = value; } }
        public float FacingRotation { private get { return m_facingRotation; } set { m_facingRotation = value; } }
    }
}
