/*
 * Gives PreloadAnimation an enableMoveMenu flag, false until set.
 */
namespace UserInterface.Menus.HomeRun
{
    partial class PreloadAnimation
    {
        public bool enableMoveMenu { get; set; }
    }
}
