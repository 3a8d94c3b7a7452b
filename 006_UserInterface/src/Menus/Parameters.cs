namespace UserInterface.Menus
{
    public class Parameters
    {
        public static object CareerData { get; set; }

        public static int Drying_FTUE { get; set; }

        public static int Rain_FTUE { get; set; }

        public static int Wind_FTUE { get; set; }
    }
}
