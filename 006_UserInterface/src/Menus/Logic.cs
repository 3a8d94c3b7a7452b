namespace UserInterface.Menus
{
    public class Logic
    {
        public static object Signals { get; set; }

        public static object UserData { get; set; }

        public static object UserDataProcessing { get; set; }
    }
}
