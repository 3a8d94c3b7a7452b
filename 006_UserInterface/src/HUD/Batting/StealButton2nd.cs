/*
 * Second-base steal button; it adds no members to StealButton.
 */
using Ixtarex.Engine.UI.Flash.Display;

namespace UserInterface.HUD.Batting
{
    public class StealButton2nd : StealButton
    {
    }
}
