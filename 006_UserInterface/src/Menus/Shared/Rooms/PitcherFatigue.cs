namespace UserInterface.Menus.Shared.Rooms
{
    public class PitcherFatigue
    {
        public static object Exhausted { get; set; }

        public static object Fresh { get; set; }

        public static object Tired { get; set; }

        public static object VeryTired { get; set; }
    }
}
