/*
 * Configures a time-driven catch moment through write-only settings: ball height at the catch,
 * optional ball velocity, catch angle, wall distance, orientation and a target catch type. A
 * nested OnEnterBroadcaster struct holds a world and a catch type. When its OnEnter is called, it
 * broadcasts a reached event for ground-ball and fly-ball catches only.
 */
using Ixtarex;
using Ixtarex.Aspects;
using Ixtarex.Engine;
using Ixtarex.Engine.Math;
using Ixtarex.Util;

namespace Game
{
    [Component("Moment/Time/CatchMomentConfig")]
    [KeepInHeadlessMode(false)]
    public class CatchMomentConfig : MomentConfigTimeDriven, IFastAccess
    {
        float m_ballAtCatchHeightMin;
        public float BallAtCatchHeightMin { set { m_ballAtCatchHeightMin = value; } }

        float m_ballAtCatchHeightMax;
        public float BallAtCatchHeightMax { set { m_ballAtCatchHeightMax = value; } }

        bool m_isVelocityUsed;
        public bool IsVelocityUsed { set { m_isVelocityUsed = value; } }

        float m_ballVelocityMin;
        /// <summary>
        /// EnabledIf names IsVelocityUsed by string, so renaming that property means updating this
        /// text and the one on BallVelocityMax.
        /// </summary>
        [EnabledIf("IsVelocityUsed")]
        public float BallVelocityMin { set { m_ballVelocityMin = value; } }

        float m_ballVelocityMax;
        [EnabledIf("IsVelocityUsed")]
        public float BallVelocityMax { set { m_ballVelocityMax = value; } }

        float m_catchAngleMin;
        public float CatchAngleMin { set { m_catchAngleMin = value; } }

        /// <summary>
        /// The angle range defaults to 0 through 360 when neither bound is set.
        /// </summary>
        float m_catchAngleMax = 360;
        public float CatchAngleMax { set { m_catchAngleMax = value; } }

        float m_wallDistanceMin;
        public float WallDistanceMin { set { m_wallDistanceMin = value; } }

        float m_tooCloseToWallStartOffset;
        public float TooCloseToWallStartOffset { set { m_tooCloseToWallStartOffset = value; } }

        bool m_orientMomentTowardOrigin;
        public bool OrientMomentTowardOrigin { set { m_orientMomentTowardOrigin = value; } }

        private const int CATCH_INDEX = 1;

        public enum CatchType
        {
            Standard,
            GroundBallCatch,
            FlyBallCatch,
            JumpCatch,
        }

        CatchType m_targetCatchType;
        public CatchType TargetCatchType { set { m_targetCatchType = value; } }

        /// <summary>
        /// Being a struct, each copy carries its own world and catchType values.
        /// </summary>
        public struct OnEnterBroadcaster
        {
            public World world;
            public CatchType catchType;

            /// <summary>
            /// Standard and JumpCatch fall through both checks and broadcast nothing; world must be
            /// non-null because it is dereferenced to fetch GameEventsComponent.
            /// </summary>
            public void OnEnter()
            {
                GameEventsComponent gameEvents = world.Game.GetSimulation<GameEventsComponent>();
                if (catchType == CatchType.GroundBallCatch)
                    gameEvents.Broadcast(GameEventIds.GroundBallCatch_MomentReached); 
                else if (catchType == CatchType.FlyBallCatch)
                    gameEvents.Broadcast(GameEventIds.FlyBallCatch_MomentReached);
            }
        }
    }
}
