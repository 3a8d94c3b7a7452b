/*
 * Waits out what is left of a 2 s pause after a Royal round ended, then finishes. On exit it hands
 * the RoyalMatchController back to the RoyalEventController so the next round can resume.
 */
using DB;
using Ixtarex.Engine;
using System.Collections.Generic;
using UI.ApplicationUtils;
using UserInterface;

namespace Game
{
    public class VisualSequenceNextRound_Royal : VisualSequence
    {
        private float delayBeforeStart = 2.0f;
        private float waitedBeforeStart = 0f;
        private RoyalMatchController m_royalController = null;
        public RoyalMatchController RoyalController => m_royalController;

        public override VisualSequenceType SequenceType => VisualSequenceType.NextRound_Royal;
        public override bool IsSkippable => true;
        protected override List<AthleteVisual> AthletesInvolvedInSequence => null;


        public override void OnEnter(IGameState state)
        {
            // GetParam must return a RoyalMatchController; otherwise null is passed to
            // OnResumeNextRound on exit.
            m_royalController = GetParam() as RoyalMatchController;

            // Holds the remaining wait. Example: if the round completed 0.5 s ago by UiTime, the
            // value is 2.0 − 0.5 = 1.5. If more than 2 s have already passed, the value is
            // negative.
            waitedBeforeStart = delayBeforeStart - (AppManager.UiTime - AppManager.Service<RoyalEventController>().RoundCompleteTime);
        }

        public override void OnExit(IGameState state)
        {
            AppManager.Service<RoyalEventController>().OnResumeNextRound(m_royalController);
          }

        public override void Update(IGameState state, float dt)
        {
            base.Update(state, dt);

            // Counts down by dt and finishes on the first Update after the value drops below zero.
            // A negative start finishes on the first Update.
            if (waitedBeforeStart < 0)
                FinishSequence();
            else
                waitedBeforeStart -= dt;
        }
    }
}
