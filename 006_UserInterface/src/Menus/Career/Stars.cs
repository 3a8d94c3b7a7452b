/*
 * Declares getRequiredStarsForRank, which takes a nullable rank and returns an integer.
 */
namespace UserInterface.Menus.Career
{
    public class Stars
    {
        public int getRequiredStarsForRank(int? rank)
        {
            return default;
        }
    }
}
