namespace UserInterface.Menus.Options
{
    public class PlayMenu
    {
        public static object PlayMenuType { get; set; }
    }
}
