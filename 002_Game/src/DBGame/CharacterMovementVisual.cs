namespace DBGame
{
    /// <summary>A row of the database table m_characterMovementVisuals.</summary>
    public class CharacterMovementVisual
    {
        /// <summary>The row's index in m_characterMovementVisuals; the named values are rows that the code refers to.</summary>
        public enum ID
        {
        }

        public MovementStateType m_name;
        public AbilityVisual.ID m_visuals;
    }
}
