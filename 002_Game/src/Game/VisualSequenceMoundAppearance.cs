/*
 * Mound-appearance sequence. It is skippable, reports no involved athletes, and defers its
 * per-frame work to the base. OnExit stops club audio. The playerData and pitchData setters store
 * values as plain objects, and OnCameraCinematicFinished is the camera's callback entry point.
 */
using DB;
using Core.Logging;
using UserInterface;
using System.Collections.Generic;
using UI.EventArgs;

namespace Game
{
    public class VisualSequenceMoundAppearance : VisualSequence
    {
        protected AthleteVisual m_pitcher;
        protected CinematicCameraSystem m_cinematicCamera;
        protected AthleteVisual m_client_pitcher;
        protected AthleteVisual m_opponent_pitcher;

        private object m_playerData;
		private object m_pitchData;

        public override VisualSequenceType SequenceType => VisualSequenceType.MoundAppearance;

        public override bool IsSkippable => true;

        /// <summary>
        /// Returns null rather than an empty list, so any caller must handle null.
        /// </summary>
        protected override List<AthleteVisual> AthletesInvolvedInSequence
        {
            get
            {
                return null;
            }
        }

        private object playerData
        {
            set { m_playerData = value; }
        }

        private object pitchData
        {
            set { m_pitchData = value; }
        }

        public override void OnEnter(IGameState state)
        {
        }

        public override void OnExit(IGameState state)
        {
            AppManager.Service<AudioController>(Service.Mode.Stealth).Stop(AudioControllerFlags.Club);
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

  
        private void SetPlayerData(object obj)
        {
            
        }
        private void SetPitchData(object obj)
        {

        }
        private void CommentaryIfNewPitcher()
        {
           
        }
    }
}
