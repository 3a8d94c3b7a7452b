namespace UserInterface.Menus.BallisticBashRoyal
{
    public class MenuTabNavigator
    {
        public static object TabChangedEvent { get; set; }
    }
}
