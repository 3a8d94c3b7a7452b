/*
 * Gives DefensiveToolTip a SetText method that takes an int.
 */
namespace UserInterface.Menus.Strategy
{
    partial class DefensiveToolTip
    {
        public void SetText(int value0)
        {
        }
    }
}
