namespace UserInterface.Menus.Shared.Interactive
{
    public class LC
    {
        public static object cur { get; set; }
    }
}
