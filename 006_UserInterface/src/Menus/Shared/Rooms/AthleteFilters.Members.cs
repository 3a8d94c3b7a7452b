/*
 * Records whether batters are shown. BattersShown starts false until a caller sets it.
 */
namespace UserInterface.Menus.Shared.Rooms
{
    partial class AthleteFilters
    {
        public bool BattersShown { get; set; }
    }
}
