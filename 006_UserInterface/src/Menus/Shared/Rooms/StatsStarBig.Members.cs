/*
 * Declares SetFrame, which takes one string and has an empty body.
 */
namespace UserInterface.Menus.Shared.Rooms
{
    partial class StatsStarBig
    {
        public void SetFrame(string value0)
        {
        }
    }
}
