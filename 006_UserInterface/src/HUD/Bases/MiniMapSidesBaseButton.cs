/*
 * Side base marker; MiniMap uses this type for bases 1 and 3.
 */
namespace UserInterface.HUD.Bases
{
    public class MiniMapSidesBaseButton : MiniMapBaseButton
    {
    }
}
