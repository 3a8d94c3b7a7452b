namespace UserInterface.Menus.Options
{
    partial class SettingsManualControlButton
    {
        public object AfterClickedControl { get; set; }

        public object AfterClickedPadless { get; set; }
    }
}
