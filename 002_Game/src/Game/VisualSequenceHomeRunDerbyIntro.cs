/*
 * Opens a Home Run Derby. It sets the commentary stage to Welcome, aims the camera at the current
 * defender, starts "TimeOutCam", switches the camera to Idle, and listens for skip events. Update
 * calls FinishSequence on every call, so the sequence finishes on its first update. A skip event
 * and OnExit both stop club audio; the skip handler also stops sound effects, and OnExit removes
 * the listener added in OnEnter.
 */
using DB;
using Core.Logging;

namespace Game
{
    public class VisualSequenceHomeRunDerbyIntro : VisualSequence
    {
        protected AthleteVisual m_pitcher;
        protected CinematicCameraSystem m_cinematicCamera;
        protected AthletesDrillController m_drillController;

        public override VisualSequenceType SequenceType => VisualSequenceType.HomeRunDerbyIntro;
        public override bool IsSkippable => true;
        protected override System.Collections.Generic.List<AthleteVisual> AthletesInvolvedInSequence => null;

        protected enum CommentaryStage
        {
            Welcome,
            Team1,
            Team2
        }
        protected CommentaryStage commentaryStage;
        public override void OnEnter(IGameState state)
        {
            // state.Data must be a CinematicCameraSystem: the Idle action below runs whether or
            // not there is a defender.
            m_cinematicCamera = state.Data as CinematicCameraSystem;
            commentaryStage=CommentaryStage.Welcome;

            m_pitcher =AppManager.Service<AthleteVisualController>().MatchDataController.CurrentDefender;

            if (m_pitcher != null)
            {
                m_cinematicCamera.SetTarget(m_pitcher.gameObject, "Targets/TargetPlayerFace");
                m_cinematicCamera.StartCinematic("TimeOutCam", this.OnCameraCinematicFinished);
            }
            
         
            m_cinematicCamera.StartAction(CinematicActionType.Idle);

            // Paired with RemoveListener in OnExit, so the handler stops receiving skip events
            // when the sequence ends.
            AppManager.Service<GameEventManager>().AddListener(this.OnSkippedSequence, GameEventType.SKIP_SEQUENCE);
        }

        public override void OnExit(IGameState state)
        {
            AppManager.Service<GameEventManager>().RemoveListener(this.OnSkippedSequence, GameEventType.SKIP_SEQUENCE);
            AppManager.Service<AudioController>(Service.Mode.Stealth).Stop(AudioControllerFlags.Club);
        }

        public override void Update(IGameState state, float dt)
        {
            base.Update(state, dt);

                FinishSequence();
            
        }

        public virtual void OnCameraCinematicFinished(BaseCameraSystem cameraSystem)
        {
        }
        /// <summary>
        /// Virtual so that subclasses can add to the skip handling.
        /// </summary>
        protected virtual void OnSkippedSequence(GameEvent gameEvent, SharedObjectId sender, GameEventArgs args)
        {
            AppManager.Service<AudioController>(Service.Mode.Stealth).Stop(AudioControllerFlags.Club);
            AppManager.Service<SoundEffectController>().SoundEffectPlayer.Stop();
        }

       
    }
}
