namespace UserInterface.Menus.Main
{
    partial class SubMenuButton
    {
        public object ANIMATION { get; set; }

        public static object READY_ANIMATION { get; set; }

        public object SELECTED_ANIMATION { get; set; }
    }
}
