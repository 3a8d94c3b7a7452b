/*
 * Stadium intro sequence that reports its type as StadiumIntro and can be skipped. Its enter,
 * exit, update, camera and skip callbacks all have empty bodies, so it drives no camera, animation
 * or timing by itself. Its working behaviour is the type, the skip flag and the athlete list
 * gathered from the drill controller.
 */
using System.Collections.Generic;
using Game.Components.Model;
using Ixtarex.Aspects;
using Ixtarex.Casper;
using Ixtarex.Engine;
using Ixtarex.Engine.Aspects;
using Ixtarex.Util;
using Ixtarex.VSSFramework;
using SharedComponents;

namespace Game
{
    public class VisualSequenceStadiumIntro : VisualSequence
    {
        protected enum CommentaryStage
        {
            Welcome,
            Team1,
            Team2
        };

        //Members
        protected AthleteVisual m_pitcher;
        protected CinematicCameraSystem m_cinematicCamera;
        protected AthletesDrillController m_drillController;
        /// <summary>
        /// Starts at Welcome; nothing in this class moves it on.
        /// </summary>
        protected CommentaryStage commentaryStage = CommentaryStage.Welcome;

        //Properties
        public override VisualSequenceType SequenceType
        {
            get { return VisualSequenceType.StadiumIntro; }
        }

        public override bool IsSkippable
        {
            get { return true; }
        }

        protected override List<AthleteVisual> AthletesInvolvedInSequence
        {
            get
            {
                // A fresh list is built on every read and filled by m_drillController through the
                // ref argument.
                var athletes = new List<AthleteVisual>();

                m_drillController.GetTeamsInStadium(ref athletes);

                return athletes;
            }
        }

        public override void OnEnter(IGameState state)
        {
        }

        public override void OnExit(IGameState state)
        {
        }

        public override void Update(IGameState state, float dt)
        {
        }

        public virtual void OnCameraCinematicFinished(BaseCameraSystem cameraSystem)
        {
        }

        protected virtual void OnSkippedSequence(GameEvent gameEvent, SharedObjectId sender, GameEventArgs args)
        {
        }
    }
}
