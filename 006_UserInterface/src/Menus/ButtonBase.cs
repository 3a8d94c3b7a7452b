namespace UserInterface.Menus
{
    public class ButtonBase
    {
        public static object EventType { get; set; }

        public static string StateDisabled { get; set; }
    }
}
