/*
 * Skippable batter-up sequence. It keeps the cinematic camera from state.Data and defers its
 * per-frame work to the base; the camera finish and skip-event handlers are its callback entry
 * points.
 */
using DB;
using System.Collections.Generic;
using UserInterface;

namespace Game
{
    public class VisualSequencePlateAppearance : VisualSequence
    {
        protected CinematicCameraSystem m_cinematicCamera;

        public override VisualSequenceType SequenceType => VisualSequenceType.BatterUp;

        public override bool IsSkippable => true;
        protected override List<AthleteVisual> AthletesInvolvedInSequence => null;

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
        }

        //called from the camera cinematic
        public void OnCameraCinematicFinished(BaseCameraSystem cameraSystem)
        {
          }

        protected void OnSkippedSequence(GameEvent gameEvent, SharedObjectId sender, GameEventArgs args)
        {
               }

    }
}
