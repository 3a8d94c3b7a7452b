namespace UserInterface.Menus.Substitute
{
    public class ApproximateHUDData
    {
        public static AthleteAttributeData ApproximateCardAverageForRound(uint value0, uint roundIndex)
        {
            return default;
        }
    }
}
