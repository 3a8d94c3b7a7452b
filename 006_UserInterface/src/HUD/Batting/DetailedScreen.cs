namespace UserInterface.HUD.Batting
{
    public class DetailedScreen
    {
        /// <summary>The number's digits as shown on a counter.</summary>
        public static string DigitNr(int value0)
        {
            return value0.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
