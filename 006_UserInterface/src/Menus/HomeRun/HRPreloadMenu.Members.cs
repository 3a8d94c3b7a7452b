/*
 * Gives HRPreloadMenu an UpdateLayout call.
 */
namespace UserInterface.Menus.HomeRun
{
    partial class HRPreloadMenu
    {
        public void UpdateLayout()
        {
        }
    }
}
