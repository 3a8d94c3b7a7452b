namespace UserInterface.Menus.Quest
{
    public class DepthOrders
    {
        public static object BackgroundZOrder { get; set; }

        public static object ButtonsBackZOrder { get; set; }

        public static object ContentParentZOrder { get; set; }
    }
}
