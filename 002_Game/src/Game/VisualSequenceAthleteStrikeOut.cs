/*
 * Plays the strike-out of the current batter and holds the sequence open until an out athlete has
 * faded. OnEnter takes the batter as primary athlete, the control system's current player agent as
 * the out athlete, and the current defender as secondary; each is null when its group or system is
 * null. OnOutAnimationFinished starts a 0.3 s fade, and the fade-finished handler restores the
 * color and sets m_outAthleteFadeOutComplete. CanEndSequence requires both that flag and the
 * animation being within its last second.
 */
using DB;
using System.Collections.Generic;

namespace Game
{
    public class VisualSequenceAthleteStrikeOut : VisualSequenceSharedAnimationUIMessageCombo
    {
        private AthleteVisual m_outAthlete;
        protected AthleteVisual OutAthlete { set => m_outAthlete = value; }

        protected bool m_outAthleteFadeOutComplete = false;
        protected bool OutAthleteFadeOutFinished { set => m_outAthleteFadeOutComplete = value; }

        private float timer = 0;
        protected float OutAthleteFadeOutTime => timer;

        protected AthleteVisual AthleteResponsible { set => this.m_secondaryAthlete = value; }

        /// <summary>
        /// Example: with m_lengthAnim at 4.0, ending is allowed once m_animationTimer passes 3.0
        /// and the fade has finished.
        /// </summary>
        protected override bool CanEndSequence => (m_animationTimer > (m_lengthAnim - 1.0f)) && m_outAthleteFadeOutComplete;

        public override VisualSequenceType SequenceType => VisualSequenceType.AthleteStrikeOut;
        protected override List<AthleteVisual> AthletesInvolvedInSequence => new List<AthleteVisual> { m_outAthlete };

        public override void Update(IGameState state, float dt)
        {
            base.Update(state, dt);
        }

        public override void OnEnter(IGameState state)
        {
            // state.Data must be a MatchController, or the next line throws.
            var matchController = state.Data as MatchController;
            var clientMatchController = matchController.ClientMatchController;
            m_primaryAthlete = clientMatchController.BattingGroup?.CurrentBatter;
            m_outAthlete = clientMatchController.AthleteControlSystem?.CurrentPlayerAgent;
            m_secondaryAthlete = clientMatchController.FieldingGroup?.CurrentDefender;
        }

        public override void OnExit(IGameState state)
        {
            }

        protected void OnOutAnimationFinished()
        {
            OutAthleteFadeOut(0.3f);
        }

        protected void OnOutAthleteFadeOutFinished(object sender, System.EventArgs args)
        {
            // The sender must be an M2DObject. The handler detaches from the FadeFinishedDelegate
            // event, accessed through the type name, so the same handler does not run again on
            // later fades.
            M2DObject m2dObject = sender as M2DObject;
            m2dObject.SetColor(Ixtarex.Engine.Color.White);
            M2DObject.FadeFinishedDelegate -= OnOutAthleteFadeOutFinished;
            m_outAthleteFadeOutComplete = true;
        }
    }
}
