/*
 * Holds a single settable integer count, starsWon.
 */
namespace UserInterface.Menus.Career
{
    public class Star
    {
        public int starsWon { get; set; }
    }
}
