/*
 * Plays the primary athlete's picking-substitute animation with idle as its follow-up, and
 * finishes on the first Update where the athlete's animation timer reports finished.
 * m_primaryAthlete must be assigned before OnEnter.
 */
using DB;
namespace Game
{
   public class VisualSequencePickingSubstitute : VisualSequence
    {
        public override VisualSequenceType SequenceType => VisualSequenceType.PickingSubstitute;
        protected override System.Collections.Generic.List<AthleteVisual> AthletesInvolvedInSequence => null;
        public override void OnEnter(IGameState state)
        {
             PlayAnimation(m_primaryAthlete.CurrentAnimPickingSubstitute, m_primaryAthlete.IdleAnimation);
         }

        public override void OnExit(IGameState state)
        {
        }

        public override void Update(IGameState state, float dt)
        {
            if (m_primaryAthlete.IsAnimationTimerFinished)
            {
                FinishSequence();
            }
        }
    }
}
