namespace Ixtarex.Casper
{
    public static partial class Game
    {
        /// <summary>The game's touch gestures.</summary>
        public static class Gestures
        {
            /// <summary>How the batter swings: a tap (TapSwing) or aim-then-swing (ATWM).</summary>
            public enum TapMode
            {
                TapSwing,
                ATWM,
            }
        }

        /// <summary>The game's settings the screens read.</summary>
        public static class Settings
        {
            public static class GameSettings
            {
                /// <summary>The name of the language the game is played in (as Language.GetName gives it);
                /// English until the player picks another.</summary>
                public static string language = "ENGLISH";
            }
        }
    }
}
