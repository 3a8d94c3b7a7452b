namespace UserInterface.Menus.BallisticBashRoyal
{
    public class MenuTabNavigator
    {
        public static void SetTab(object value0, int value1)
        {
        }

        public static object TabChangedEvent { get; set; }
    }
}
