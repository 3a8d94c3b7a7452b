namespace UserInterface.Menus.BallisticBashRoyal
{
    public class MenuTabNavigator
    {
        /// <summary>The name of the event raised when a container shows another tab (the container is the sender).</summary>
        public const string TabChangedEvent = "TabChanged";

        public static void SetTab(MenuTabContainer container, int tab)
        {
            if (container == null)
                return;
            container.SelectedTab = tab;
            EventDispatcher.DispatchEvent(TabChangedEvent, container);
        }
    }
}
