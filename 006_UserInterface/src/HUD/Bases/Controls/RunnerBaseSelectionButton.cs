/*
 * A selection button for one base, with a text field for the segment id that SetText writes to. It
 * overrides the pressed and released display hooks of ManualControlsButton.
 */
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Text;
namespace UserInterface.HUD.Bases.Controls
{
    public class RunnerBaseSelectionButton : ManualControlsButton
    {
        /// <summary>
        /// Public and not assigned here, so the text field must be supplied with the clip.
        /// </summary>
        public Textfield tfSegmentId;
        public void SetText(string text)
        { }
        protected override void DisplayPressed()
        {
        }
    
        protected override void DisplayReleased()
        {
        }
    }
}
