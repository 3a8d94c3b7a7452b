namespace UserInterface.HUD.Bases.Controls
{
    partial class ManualControlsButton
    {
        public bool touchDownCheck { get; set; }
    }
}
