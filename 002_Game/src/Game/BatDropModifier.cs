/*
 * Declares a timeline modification component that holds a bat drop time and overrides
 * ModifyTimeline. The override receives the timeline configuration, one athlete timeline, an
 * animation state and the match controller.
 */
using Game;
using Ixtarex.Util;
using Ixtarex.Engine;

namespace Game
{
    public class BatDropModifier : ActionPhaseTimelineConfiguration.TimelineModificationComponent
    {
        [VisitableField(Token = 18405, Level = 8, Index = 0)]
        public float BatDropTime
        {
            // Write-only; the value lands in m_batDropTime, which is 0 until set.
            set
            {
                m_batDropTime = value;
            }
        }

        private float m_batDropTime;

        [VisitableMethod(Token = 18406, Level = 8)]
        public override void ModifyTimeline(ActionPhaseTimelineConfiguration config, ActionPhaseTimeline.AthleteTimeline timeline, ActionPhaseTimeline.AnimationStateInfo animState, ClientMatchController matchController)
        {
        }
    }
}
