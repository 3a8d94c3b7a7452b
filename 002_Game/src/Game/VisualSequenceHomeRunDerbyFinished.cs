/*
 * Ends a Home Run Derby with a victory shot of the current defender and finishes after m_duration
 * seconds (5 s by default). OnEnter resets the timer and, when there is a defender, aims the
 * cinematic camera at its face target and runs "VictoryRound". The camera switches to Idle when
 * that cinematic ends. OnExit stops club audio and sound effects.
 */
using DB;
using Core.Logging;
namespace Game
{
    public class VisualSequenceHomeRunDerbyFinished : VisualSequence
    {
        protected AthleteVisual m_pitcher;
        protected CinematicCameraSystem m_cinematicCamera;
        protected float m_duration = 5.0f;
        protected float m_timer = 0.0f;

        public override VisualSequenceType SequenceType => VisualSequenceType.HomeRunDerbyFinished;
        public override bool IsSkippable => true;
        protected override System.Collections.Generic.List<AthleteVisual> AthletesInvolvedInSequence => null;

        public override void OnEnter(IGameState state)
        {
            // state.Data must be a CinematicCameraSystem whenever a defender exists, because it is
            // used without a check below.
            m_cinematicCamera = state.Data as CinematicCameraSystem;

            m_timer = 0f;

            m_pitcher = AppManager.Service<AthleteVisualController>().MatchDataController.CurrentDefender;

            // Without a defender no cinematic runs, but the timer still ends the sequence.
            if (m_pitcher != null)
            {
                m_cinematicCamera.SetTarget(m_pitcher.gameObject, "Targets/TargetPlayerFace");
                m_cinematicCamera.StartCinematic("VictoryRound", this.OnCameraCinematicFinished);
            }
        }

        public override void OnExit(IGameState state)
        {
            AppManager.Service<AudioController>(Service.Mode.Stealth).Stop(AudioControllerFlags.Club);
            AppManager.Service<SoundEffectController>().SoundEffectPlayer.Stop();
        }
        public override void Update(IGameState state, float dt)
        {
            base.Update(state, dt);

            // Example: at 60 updates per second, 5 s of dt builds up after about 300 updates.
            m_timer += dt;

            if (m_timer >= m_duration)
            {
                FinishSequence();
            }
        }

        public virtual void OnCameraCinematicFinished(BaseCameraSystem cameraSystem)
        {
            m_cinematicCamera.StartAction(CinematicActionType.Idle);
        }
    }

}
