namespace UserInterface.HUD.Batting
{
    public class DetailedScreen
    {
        public static object DigitNr(int value0)
        {
            return default;
        }
    }
}
