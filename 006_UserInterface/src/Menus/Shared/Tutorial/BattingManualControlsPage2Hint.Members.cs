/*
 * Declares a parameterless SetData whose body is empty, so calling it changes nothing.
 */
namespace UserInterface.Menus.Shared.Tutorial
{
    partial class BattingManualControlsPage2Hint
    {
        public void SetData()
        {
        }
    }
}
