/*
 * Gives SettingsMenu a HandleNavigation(bool) step and an integer _backgroundImaceExtraHeight.
 */
namespace UserInterface.Menus.Options
{
    partial class SettingsMenu
    {
        public void HandleNavigation(bool value0)
        {
        }

        public int _backgroundImaceExtraHeight { get; set; }
    }
}
