namespace Ixtarex.Casper
{
    /// <summary>What the screens read of the running game's stage.</summary>
    public static partial class Game
    {
        /// <summary>How much wider the stage is than the screens were laid out for (1: as laid out); screens
        /// scale their horizontal moves by it.</summary>
        public static float WidthDifference = 1f;
    }
}
