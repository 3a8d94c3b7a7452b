namespace UserInterface.Menus.Career
{
    public class ButtonActions
    {
        public static object GoBack { get; set; }
    }
}
