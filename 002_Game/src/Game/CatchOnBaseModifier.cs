/*
 * Declares a timeline modification component whose only member overrides ModifyTimeline, with the
 * same parameters as the other timeline modifiers.
 */
using Game;
using Ixtarex.Util;
using Ixtarex.Engine;

namespace Game
{
    public class CatchOnBaseModifier : ActionPhaseTimelineConfiguration.TimelineModificationComponent
    {
        [VisitableMethod(Token = 18407, Level = 8)]
        public override void ModifyTimeline(ActionPhaseTimelineConfiguration config, ActionPhaseTimeline.AthleteTimeline timeline, ActionPhaseTimeline.AnimationStateInfo animState, ClientMatchController matchController)
        {
        }
    }
}
