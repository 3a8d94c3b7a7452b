/*
 * Runs the innings cinematic and finishes when the camera reports that it has ended; Update does
 * nothing, so the camera alone drives completion. The sequence is not skippable. PlayInningsMusic
 * picks the top-inning track when CurrentAtField is true, and the bottom-inning track otherwise.
 */
using DB;
using System.Collections.Generic;
using UI.ApplicationUtils;
using UserInterface;

namespace Game
{
 
	public class VisualSequenceInningsSetup : VisualSequence
	{
        protected CinematicCameraSystem m_cinematicCamera;
        protected bool m_isFirstInning;
        protected AthletesDrillController m_drillController;

        public override VisualSequenceType SequenceType => VisualSequenceType.InningsSetup;

        public override bool IsSkippable => false;

        protected override List<AthleteVisual> AthletesInvolvedInSequence => null;

        public override void OnEnter(IGameState state)
        {
            m_cinematicCamera = state.Data as CinematicCameraSystem;
            // A camera focused on the umpire counts as the first inning, which plays
            // "InningsIntro" instead of "InningsSetup".
            m_isFirstInning = m_cinematicCamera.GetCurrentFocusType() == CameraSystem.KeyFocus.UMPIRE;
            m_cinematicCamera.StartCinematic(m_isFirstInning ? "InningsIntro" : "InningsSetup", OnCameraCinematicFinished);
        }

        public virtual void PlayInningsMusic()
        {
            var matchController = AppManager.Service<MatchController>();
            var musicTrack = matchController.ClientMatchController.CurrentAtField
                    ? MusicTrackEvent.Def_XML_topinning_01
                    : MusicTrackEvent.Def_XML_bottominning_01;
            matchController.PlayMusic(musicTrack);
        }

        public override void OnExit(IGameState state)
        {
        }

        public override void Update(IGameState state, float dt)
        {
        }

        public void OnCameraCinematicFinished(BaseCameraSystem cameraSystem)
        {
           FinishSequence();
        }
    }

}
