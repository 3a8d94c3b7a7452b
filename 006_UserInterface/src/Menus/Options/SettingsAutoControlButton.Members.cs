namespace UserInterface.Menus.Options
{
    partial class SettingsAutoControlButton
    {
        public object AfterClickedControl { get; set; }

        public object AfterClickedPadless { get; set; }
    }
}
