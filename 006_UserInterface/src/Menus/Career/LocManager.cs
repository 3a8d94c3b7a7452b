namespace UserInterface.Menus.Career
{
    public class LocManager
    {
        public static object GetText(object valueValue)
        {
            return default;
        }
    }
}
