namespace UserInterface.Menus.Options
{
    public class IMarket
    {
        public static object Market { get; set; }
    }
}
