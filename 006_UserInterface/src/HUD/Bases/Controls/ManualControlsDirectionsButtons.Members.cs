/*
 * Adds a parameterless Hide method to partial ManualControlsDirectionsButtons.
 */
namespace UserInterface.HUD.Bases.Controls
{
    partial class ManualControlsDirectionsButtons
    {
        public void Hide()
        {
        }
    }
}
