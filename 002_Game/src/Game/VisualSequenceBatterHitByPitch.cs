/*
 * Plays the hit-by-pitch animation on both athletes and finishes 1.8 s before the primary
 * athlete's animation would end. The primary athlete falls back to idle afterwards. Example: a 3.0
 * s animation finishes the sequence after 1.2 s of accumulated dt. Both athletes must be assigned
 * before OnEnter.
 */
using DB;
namespace Game
{
    public class VisualSequenceBatterHitByPitch : VisualSequence
    {
        public override VisualSequenceType SequenceType => VisualSequenceType.HitByPitch;
        protected override System.Collections.Generic.List<AthleteVisual> AthletesInvolvedInSequence => null;
        float m_timeLeftCounter;
        const float m_safeTimer = 1.8f;
        public override void OnEnter(IGameState state)
        {
            PlayAnimation(m_primaryAthlete.CurrentAnimHitByPitch, m_primaryAthlete.IdleAnimation);
            PlayAnimation(m_secondaryAthlete.CurrentAnimHitByPitch, null);
        }

        public override void Update(IGameState state, float dt)
        {
            m_timeLeftCounter += dt;

            // If the animation is shorter than m_safeTimer, the threshold is negative and the
            // first Update finishes the sequence.
            if (m_timeLeftCounter >= m_primaryAthlete.animator.GetTimeFromAnimation(m_primaryAthlete.CurrentAnimHitByPitch) - m_safeTimer)
            {
                FinishSequence();
            }
        }

        public override void OnExit(IGameState state)
        {
        }
    }
}
