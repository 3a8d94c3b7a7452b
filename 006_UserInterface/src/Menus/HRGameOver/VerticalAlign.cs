/*
 * Names the two vertical alignments, top and bottom.
 */
namespace UserInterface.Menus.HRGameOver
{
    public enum VerticalAlign
    {
        top,
        bottom,
    }
}
