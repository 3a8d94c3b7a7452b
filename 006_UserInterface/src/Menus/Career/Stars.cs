namespace UserInterface.Menus.Career
{
    public class Stars
    {
        public int getRequiredStarsForRank(int value0)
        {
            return default;
        }
    }
}
