/*
 * Automated pitcher built on PitchingController. Update keeps the pitcher facing the batter and
 * turns the pitcher's dust effect on or off by distance from the field origin. ForceBallPitch
 * chooses a throw quality at random and a target coordinate, then passes them to the base class's
 * target and pitch handlers, which fill PitchInfo. ConfirmPitch sends the PitchInfo result and
 * direction over the network as a PitchUpdate and releases the pitch lock. OnReadyForAIBehaviour
 * rebuilds the four timers that pace the automated steps.
 */
using Game;
using System;
using Ixtarex;
using Ixtarex.Engine;
using DB;

namespace Game
{
    /// <summary>
    /// Base class for an automated pitcher
    /// </summary>
    public class AutomatedPitchingController : PitchingController
    {
        /// <summary>
        /// Both values are chances compared against NextDouble, which lies in [0, 1). 0.2 gives
        /// roughly one roll in five, and 0.3 roughly three in ten.
        /// </summary>
        protected const float MISS_PERCENTAGE = 0.2f;
        protected const float BAD_PERCENTAGE = 0.3f;

        /// <summary>
        /// The timers are recreated in OnReadyForAIBehaviour. Their lengths come from the TIME_TILL
        /// constants below, except the pitch-select timer, which takes Settings TimeoutPitcher.
        /// </summary>
        protected Util.TimeTracker m_targetSelectTimeTracker;
        protected Util.TimeTracker m_pitchSelectTimeTracker;
        protected Util.TimeTracker m_pitchConfirmTimeTracker;
        protected Util.TimeTracker m_pitchThrowTimeTracker;

        protected const float TIME_TILL_PITCH_SELECT = 1.0f;
        protected const float TIME_TILL_TARGET_SELECT = 0.5f;
        protected const float TIME_TILL_CONFIRM = 0.2f;
        protected const float TIME_TILL_THROW = 0.4f;

        public AutomatedPitchingController(World worldContext) : base(worldContext)
        {
        }

        override public void Init()
        {
            base.Init();
        }

        override public void Deinit()
        {
        }

        override public void Update(float dt)
        {
            base.Update (dt);
            if (m_pitcher != null && m_batter != null)
            {
                m_pitcher.FacePoint(m_batter.Position);
            }
            if ((m_pitcher != null) && (m_pitcher.Dust != null))
            {
                // This compares a squared XZ distance, so 3000 means the pitcher is within about
                // 54.8 units of the origin.
                if(m_pitcher.PointDistSqXZ(Vector3.Zero) <= 3000f)
                {
                    m_pitcher.Dust.Play();
                }
                else
                {
                    // Stop is called only while the effect is playing, so frames away from the
                    // origin leave an idle effect alone.
                    if (m_pitcher.Dust.IsPlaying ())
                        m_pitcher.Dust.Stop();
                }
            }
        }

        protected void ConfirmPitch()
        {
            UserInterface.PitchUpdate pitchUpdate = new UserInterface.PitchUpdate();
            ClientMatchController matchController = GameController.Instance().CurrentMatchController as ClientMatchController;
            if (matchController != null)
            {
                // The enum values are sent as ints, and the same two ints build the performance
                // hash, so the hash always matches the fields sent with it.
                int performanceResult = ((int)(PitchInfo.PerformanceResult));
                int direction = ((int)(PitchInfo.PerformanceDirection));
                pitchUpdate.m_performanceDirection = direction;
                pitchUpdate.m_performanceResult = performanceResult;
                pitchUpdate.m_playerID = matchController.Stadium.AtBatTeam.PlayerId;
                pitchUpdate.m_teamID = matchController.Stadium.AtBatTeam.Identifier;
                pitchUpdate.m_dbHash = UserInterface.PitchUpdate.CreatePerformanceHash(performanceResult, direction);
                SharedObjectId senderIdentifier = UtilGame.GameAI.Instance().PlayerId();
                pitchUpdate.SetSenderIdentifier(senderIdentifier);
                GameNetDataSender.SendAction(pitchUpdate);
            }
            // The lock is released even when no ClientMatchController is current and nothing was
            // sent.
            m_pitchLocked = false;
        }

        protected virtual void ForceBallPitch()
        {
            // Batter and pitcher are read fresh from the stadium on every call. If either is
            // missing, nothing is pitched.
            m_batter = m_worldContext.Stadium().AtBatTeam.Batter;
            m_pitcher = m_worldContext.Stadium().AtBatTeam.FieldingDepthChart.Pitcher;
            if (m_batter == null || m_pitcher == null)
            {
                return;
            }
            System.Random random = new System.Random();
            // 30% of bad throws
            int percent = random.NextDouble() <= BAD_PERCENTAGE ? 1 : 3;

            // Only the first coordinate in Coord.Values that is not Coord.Zero is ever targeted. A
            // miss roll made while visiting Coord.Zero still sets the result, because the skip
            // comes after the roll.
            foreach (Coord coord in Coord.Values)
            {
                // 20% of missed throws
                if (random.NextDouble() <= MISS_PERCENTAGE)
                {
                    percent = 4;
                }

                if (coord ==  Coord.Zero)
                {
                    //Disabled_center
                    continue;
                }
                // The target is set first so that PitchInfo.PerformanceCoord is non-null.
                // ShowPitchRectangle, called inside OnGenericPitchActivated, needs it before it
                // applies the zone texture.
                OnPitchTargetSet(coord, false);
                OnGenericPitchActivated((PitchThrowResult)percent, PitchThrowDirection.Centre);
                return;
            }
        }

        /// <summary>
        /// Registers itself as the static PitchUpdate callback if no callback is set yet. Every
        /// call replaces all four timers with new ones.
        /// </summary>
        private void OnReadyForAIBehaviour(GameEvent triggeredEvent, SharedObjectId sender, GameEventArgs args)
        {
            if (UserInterface.PitchUpdate.OnReadyForAIBehaviour == null)
            {
                UserInterface.PitchUpdate.OnReadyForAIBehaviour = OnReadyForAIBehaviour;
            }
            m_targetSelectTimeTracker = new Util.TimeTracker(TIME_TILL_TARGET_SELECT);
            m_pitchSelectTimeTracker = new Util.TimeTracker(Settings.Get().TimeoutPitcher);
            m_pitchConfirmTimeTracker = new Util.TimeTracker(TIME_TILL_CONFIRM);
            m_pitchThrowTimeTracker = new Util.TimeTracker(TIME_TILL_THROW);
        }
    }
}
