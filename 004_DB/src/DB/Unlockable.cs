namespace DB
{
    /// <summary>
    /// What an unlock applies to; the athlete lists filter athletes by field position with one bit a position.
    /// </summary>
    public class Unlockable
    {
        [System.Flags]
        public enum PositionFilters
        {
            Pitcher = 1 << (int)FieldPositions.Pitcher
        }
    }
}
