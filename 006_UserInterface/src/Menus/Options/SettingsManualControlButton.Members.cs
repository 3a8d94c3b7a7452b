namespace UserInterface.Menus.Options
{
    partial class SettingsManualControlButton
    {
        /// <summary>The manual mode's button (its caption's id is in no file).</summary>
        public SettingsManualControlButton() : base(true, Ixtarex.Engine.LocId.NONE)
        {
        }

        public System.Action AfterClickedControl { get; set; }

        public System.Action AfterClickedPadless { get; set; }
    }
}
