/*
 * Handler shape for a set pitch position: sender, coordinate, and whether the user triggered it.
 */
namespace UserInterface.HUD.Pitching
{
    public delegate void PitchPositionSetDelegate(object sender, Game.Coord coord, bool isUserTriggered);
}
