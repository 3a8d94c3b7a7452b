namespace UserInterface.Utils
{
    public class AthleteTier
    {
        public static object Elite { get; set; }

        public static object InMonth { get; set; }

        public static object InSeason { get; set; }
    }
}
