/*
 * Adds a settable Instance_TooltipPosition object to the partial CareerLeagueMenu class.
 */
namespace UserInterface.Menus.Career
{
    partial class CareerLeagueMenu
    {
        public object Instance_TooltipPosition { get; set; }
    }
}
