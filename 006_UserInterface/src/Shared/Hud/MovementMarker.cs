/*
 * Marker subtype with no added members, created for Movement markers and for any unmatched marker
 * type.
 */
namespace UserInterface.Shared.Hud
{
  public class MovementMarker : DirectionalMarker
  {
  }
}
