namespace DBGame
{
    /// <summary>A kind of character's movement: speeds, accelerations, friction, gravity and foot snapping.</summary>
    public class CharacterMovement
    {
        /// <summary>The row's index in m_characterMovements; the named values are rows that the code refers to.</summary>
        public enum ID
        {
        }

        public string m_name;
        public float m_groundMaxSpeed;
        public float m_groundAcceleration;
        public float m_groundFrictionMultiplier;
        public float m_airMaxSpeed;
        public float m_airAcceleration;
        public float m_airFrictionMultiplier;
        public float m_minimumMovementSpeed;
        public float m_gravity;
        public float m_footSnapDistance;
        public uint m_maxCollisionResolutionAttempts;
    }
}
