/*
 * A Moment that carries timing values (start, end, duration, critical time), a priority, a
 * position and rotation, and reaction-shot callbacks for enter and update. Only StartTime can be
 * set from outside. Derived classes set the position, rotation and callbacks, and the other timing
 * values and the priority are set only within this class. The enter and update overrides do
 * nothing.
 */
using System;
using Ixtarex.Engine;
using Ixtarex.Aspects;

namespace Game
{
    public class TimeMoment : Moment
    {
        float m_startTime;
        float m_endTime;
        float m_duration;
        float m_criticalTime;

        int m_priority;
        ReactionShotTrigger.ReactionShotEnter m_resultOnEnter;
        ReactionShotTrigger.ReactionShotUpdate m_resultOnUpdate;

        public float StartTime { get { return m_startTime; } set { m_startTime = value; } }

        [Ixtarex.Templates.TemplateIgnore(true)]
        public float Duration
        {
            get { return m_duration; }
            private set { m_duration = value; }
        }

        public float EndTime
        {
            get { return m_endTime; }
            private set { m_endTime = value; }
        }

        public float CriticalTime
        {
            get { return m_criticalTime; }
            private set { m_criticalTime = value; }
        }

        public int Priority
        {
            get { return m_priority; }
            private set { m_priority = value; }
        }

        public Vector3 Position { get; protected set; }
        public Quaternion Rotation { get; protected set; }

        public ReactionShotTrigger.ReactionShotEnter ResultOnEnter { get { return m_resultOnEnter; } protected set { m_resultOnEnter = value; } }
        public ReactionShotTrigger.ReactionShotUpdate ResultOnUpdate { get { return m_resultOnUpdate; } protected set { m_resultOnUpdate = value; } }

        /// <summary>
        /// This property is get-only, so its value is fixed at construction. While it is false,
        /// TimeMomentsComponent.Step enables neither this moment nor any moment after it in start
        /// order.
        /// </summary>
        public bool IsValid { get; }

        protected override void OnEnter()
        {
        }

        protected override void OnUpdate(float deltaTime)
        {
        }

        /// <summary>
        /// These are bit flags and can be combined. StartPosition|EndPosition is 1+4 = 5, and All
        /// is 1+2+4+8 = 15.
        /// </summary>
        [Flags]
        public enum PositionOverrideFlag
        {
            StartPosition = 1, StartOrientation = 2,
            EndPosition = 4, EndOrientation = 8,
            All = StartPosition | StartOrientation | EndPosition | EndOrientation
        }
    }
}
