namespace UserInterface.Utils
{
    public class PitcherStatsType
    {
        public static object Control { get; set; }
    }
}
