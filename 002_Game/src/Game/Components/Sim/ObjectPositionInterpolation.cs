/*
 * Smooths a child object's shown pose between the fixed-step moves of its parent. Each constant
 * update, or a manual call, records the parent's world pose as a key frame. It also stores the
 * previous pose as a local offset. Each post update then blends the child's local position and
 * rotation from that offset back to zero across one constant tick, so the child starts where the
 * parent was and catches up with it.
 */
using Ixtarex.Engine;

namespace Game.Components.Sim
{
    [KeepInHeadlessMode(false)]
    public class ObjectPositionInterpolation : Component
    {
        // Used to cache position divergence after being called
        protected Vector3 m_CurrentParentPos;
        protected Vector3 m_LastParentPos;
        /// <summary>
        /// Previous parent position in the parent's current local frame, divided by the parent's
        /// local scale, so it can be used directly as the child's local position.
        /// </summary>
        protected Vector3 m_LocalPosOffset;
        
        protected Quaternion m_LastParentRot;
        protected Quaternion m_CurrentParentRot;
        protected Quaternion m_LocalRotOffset;

        protected Time m_LastUpdateTime;
        /// <summary>
        /// Time at which the latest key frame counts as reached; the blend factor counts from here.
        /// </summary>
        protected Time m_CurrentUpdateTime;

        /// <summary>
        /// When true, OnConstantUpdate records no key frames and the owner must call
        /// OnPositionUpdate itself.
        /// </summary>
        public bool ManuallyUpdateKeyFrames { get; set; } = false;
        
        public float Extrapolation { get; set; }

        /// <summary>
        /// Reads the parent pose itself rather than newPos and passes no time, so the key frame is
        /// stamped with the next constant step.
        /// </summary>
        public void OnParentObjectMoveEvent(Vector3 newPos)
        {
            OnPositionUpdate();
        }

        public void OnPositionUpdate(Time worldTotalTime = default(Time))
        {
            // Store last update time
            if (worldTotalTime.Milliseconds != 0) // This used to be > 0 but negative total times can exist
            {
                m_CurrentUpdateTime = worldTotalTime;

            }
            else
            {
                // OnConstantUpdate and OnParentObjectMove are called in fast update
                // This is before the constant deltatime update is called
                m_CurrentUpdateTime = (World.TotalConstantFrames + 1) * World.ConstantDeltaTime;
            }

            m_LastParentPos = m_CurrentParentPos;
            m_CurrentParentPos = GameObject.Parent.WorldPosition;

            m_LastParentRot = m_CurrentParentRot;
            m_CurrentParentRot = GameObject.Parent.WorldRotation;


            // Compute the position offset in inverted world space
            Quaternion invertedCurrent = m_CurrentParentRot.Inverse();
            // Example: parent moved from x=4 to x=6 with no rotation and scale 2, giving (4-6)/2 =
            // -1 on x, which puts the child back at world x=4.
            m_LocalPosOffset = invertedCurrent * (m_LastParentPos - m_CurrentParentPos) / GameObject.Parent.LocalScale;

            // Compute the rotational difference between the two updates
            m_LocalRotOffset = m_LastParentRot * invertedCurrent;
        }

        public override void OnPostUpdate()
        {
            UpdateGraphicPosition();
        }

        public override void OnConstantUpdate()
        {
            if (!ManuallyUpdateKeyFrames)
                OnPositionUpdate();
        }

        /// <summary>
        /// Makes both key frames equal, so a parent that has not moved yields zero offsets on the
        /// next update.
        /// </summary>
        public override void OnActivate()
        {
            GameObject.WorldPosition = m_LastParentPos = m_CurrentParentPos = GameObject.Parent.WorldPosition;
            GameObject.WorldRotation = m_LastParentRot = m_CurrentParentRot = GameObject.Parent.WorldRotation;
        }

        protected float InterpolationFactor()
        {
            Extrapolation = 0;
            Time totalTime = World.TotalTime - m_CurrentUpdateTime;
            totalTime += World.ConstantDeltaTime * Extrapolation;
            // Time since the key frame in constant ticks; for example, 10 ms into a 20 ms tick
            // gives 0.5.
            float t = totalTime / World.ConstantDeltaTime;
            return GameMath.Clamp(t, 0 + Extrapolation, 1 + Extrapolation);
        }

        protected void UpdateGraphicPosition()
        {
            float alpha = InterpolationFactor();
            // Alpha 0 keeps the child at the parent's previous pose, and alpha 1 puts it exactly
            // on the parent.
            GameObject.LocalPosition =  GameMath.Lerp(m_LocalPosOffset, Vector3.Zero, alpha);
            GameObject.LocalRotation =  Quaternion.Slerp(m_LocalRotOffset, Quaternion.Identity, alpha);
        }
    }
}
