/*
 * Counts m_vfxTime down by dt on each Update and finishes the sequence once it reaches zero or
 * below. It reports itself as a ReactionShot sequence and keeps the camera taken from state.Data.
 */
using DB;
using Ixtarex.Engine.Cutscenes;
namespace Game
{
    public class VisualSequenceBatterHitVFX : VisualSequence
    {
        protected CinematicCameraSystem m_cinematicCamera;
        protected float m_vfxTime;

        public override VisualSequenceType SequenceType => VisualSequenceType.ReactionShot;
        protected override System.Collections.Generic.List<AthleteVisual> AthletesInvolvedInSequence => null;

        public override void OnEnter(IGameState state)
        {
            m_cinematicCamera = state.Data as CinematicCameraSystem;
        }

        public override void OnExit(IGameState state)
        {
           }

        public override void Update(IGameState state, float dt)
        {
            base.Update(state, dt);

            m_vfxTime -= dt;

            if (m_vfxTime <= 0)
            {
                FinishSequence();
            }
        }

        /// <summary>
        /// The time should be set before updates start: the field defaults to 0, so an unset or
        /// non-positive time finishes the sequence on its first Update.
        /// </summary>
        public void SetVFXTimer(float time)
        {
            m_vfxTime = time;
        }
    }
}
