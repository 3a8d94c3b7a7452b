/*
 * Extends the moment result with timing and reaction shot callbacks for time-driven moments. The
 * full constructor passes placement, athletes, audio and hidden objects to the base and keeps the
 * critical time, start time, and enter and update callbacks here. The exit time marker can only be
 * set afterward through its setter.
 */
namespace Game
{
    using Vector3 = Ixtarex.Engine.Vector3;
    using Quaternion = Ixtarex.Engine.Quaternion;
    using System.Collections.Generic;

    public class TimeMomentResult : MomentResult
    {
        /// <summary>
        /// m_criticalTime is the time the moment's key event happens, m_startTime is when playback
        /// begins, and m_exitTimeMarker marks the exit point.
        /// </summary>
        private float m_criticalTime;
        private float m_startTime;
        private float m_exitTimeMarker;

        private ReactionShotTrigger.ReactionShotEnter m_onEnter;
        private ReactionShotTrigger.ReactionShotUpdate m_onUpdate;

        public float CriticalTime
        {
            set
            {
                m_criticalTime = value;
            }
        }

        public float StartTime
        {
            set
            {
                m_startTime = value;
            }
        }

        public float ExitTimeMarker
        {
            set
            {
                m_exitTimeMarker = value;
            }
        }

        public ReactionShotTrigger.ReactionShotEnter OnEnter
        {
            set
            {
                m_onEnter = value;
            }
        }

        public ReactionShotTrigger.ReactionShotUpdate OnUpdate
        {
            set
            {
                m_onUpdate = value;
            }
        }

        /// <summary>
        /// Leaves every timing field at 0 and every callback null until the setters run.
        /// </summary>
        public TimeMomentResult() : base()
        {

        }

        /// <summary>
        /// triggerTime becomes the critical time, and null is passed as the base onComplete, so
        /// completion is not carried through this constructor.
        /// </summary>
        public TimeMomentResult(float triggerTime, float startTime, List<AthleteVisual> athletesInvolved, Vector3 position, Quaternion rotation, List<AudioInfo> audioInfo = null, List<ClientGameObject> objectsToHide = null, ReactionShotTrigger.ReactionShotEnter onEnter = null, ReactionShotTrigger.ReactionShotUpdate onUpdate = null) : base(athletesInvolved, position, rotation, audioInfo, objectsToHide, null)
        {
            m_criticalTime = triggerTime;
            m_startTime = startTime;
            m_onEnter = onEnter;
            m_onUpdate = onUpdate;
        }
    }
}
