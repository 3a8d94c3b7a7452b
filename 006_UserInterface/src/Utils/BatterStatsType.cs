namespace UserInterface.Utils
{
    public class BatterStatsType
    {
        public static object Power { get; set; }
    }
}
