/*
 * Adds two bools, Touchable and touchDownCheck, both false until set, to partial
 * ManualControlsButton.
 */
namespace UserInterface.HUD.Bases.Controls
{
    partial class ManualControlsButton
    {
        public bool Touchable { get; set; }

        public bool touchDownCheck { get; set; }
    }
}
