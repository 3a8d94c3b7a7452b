namespace DBGame
{
    /// <summary>A row of the database table m_characterMovementSettings.</summary>
    public class CharacterMovementSetting
    {
        /// <summary>The row's index in m_characterMovementSettings; the named values are rows that the code refers to.</summary>
        public enum ID
        {
        }

        public MovementStateType m_name;
        public bool m_isJumpRecharging;
    }
}
