/*
 * Holds match scores as static ints (away runs, home runs and top score), all starting at 0.
 */
namespace UserInterface.HUD.Commentaries
{
    public class GameCenter
    {
        public static int awayRuns { get; set; }

        public static int homeRuns { get; set; }

        public static int topScore { get; set; }
    }
}
