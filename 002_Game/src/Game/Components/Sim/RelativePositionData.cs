/*
 * Holds a position, velocity and rotation relative to a movement-space object, or in world space
 * when that object is null. The Get and Set pairs convert between world values and the stored
 * local ones. ChangeMovementSpace uses them to express the same world state in a new space.
 */
using Ixtarex.Engine;

namespace Game.Components.Sim
{
    public struct RelativePositionData
    {
        public Vector3 m_localVelocity;
        public Vector3 m_localPosition;
        public Quaternion m_localRotation;

        /// <summary>
        /// Null means the local fields already hold world values.
        /// </summary>
        public GameObject m_activeMovementSpace;

        public void SetWorldPosition(Vector3 worldPos)
        {
            if(m_activeMovementSpace != null)
            {
                m_localPosition = m_activeMovementSpace.WorldToObject(worldPos);
            }
            else
            {
                m_localPosition = worldPos;
            }
        }

        public Vector3 GetWorldPosition()
        {
            if (m_activeMovementSpace == null)
                return m_localPosition;

            return m_activeMovementSpace.ObjectToWorld(m_localPosition);
        }

        public void SetWorldVelocity(Vector3 worldVelocity)
        {
            if (m_activeMovementSpace != null)
            {
                m_localVelocity = m_activeMovementSpace.RotateWorldToObject(worldVelocity);
            }
            else
            {
                m_localVelocity = worldVelocity;
            }
        }

        public Vector3 GetworldVelocity()
        {
            if (m_activeMovementSpace == null)
                return m_localVelocity;

            return m_activeMovementSpace.RotateObjectToWorld(m_localVelocity);
        }

        public void SetWorldRotation(Quaternion rotation)
        {
            if (m_activeMovementSpace != null)
            {
                // Inverse of GetWorldRotation: (rotation * S inverse) * S gives back rotation,
                // where S is the space's world rotation.
                m_localRotation = rotation * m_activeMovementSpace.WorldRotation.Inverse();
            }
            else
            {
                m_localRotation = rotation;
            }
        }

        public Quaternion GetWorldRotation()
        {
            if (m_activeMovementSpace != null)
            {
                return m_localRotation * m_activeMovementSpace.WorldRotation;
            }

            return m_localRotation;
        }

        public void ChangeMovementSpace(GameObject newMovementSpace)
        {
            // An unchanged space skips the round trip through the conversions.
            if (newMovementSpace == m_activeMovementSpace)
            {
                return;
            }
            // World values must be read while the old space is still set; reading them after the
            // assignment would convert with the new space and move the object.
            Vector3 worldVelocity = GetworldVelocity();
            Vector3 worldPosition = GetWorldPosition();
            Quaternion rotation = GetWorldRotation();

            m_activeMovementSpace = newMovementSpace;

            SetWorldVelocity(worldVelocity);
            SetWorldPosition(worldPosition);
            SetWorldRotation(rotation);
        }
    }
}
