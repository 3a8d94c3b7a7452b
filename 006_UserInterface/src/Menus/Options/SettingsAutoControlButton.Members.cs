namespace UserInterface.Menus.Options
{
    partial class SettingsAutoControlButton
    {
        /// <summary>The auto mode's button (its caption's id is in no file).</summary>
        public SettingsAutoControlButton() : base(false, Ixtarex.Engine.LocId.NONE)
        {
        }

        public System.Action AfterClickedControl { get; set; }

        public System.Action AfterClickedPadless { get; set; }
    }
}
