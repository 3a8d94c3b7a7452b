/*
 * Declares a parameterless SetLanguage whose body is empty, so calling it changes nothing.
 */
namespace UserInterface.Menus.Shared.Tutorial
{
    partial class PitchingManualControlsHint
    {
        public void SetLanguage()
        {
        }
    }
}
