/*
 * Marker subtype with no members of its own; SoundMarkersContainer creates it for Vision markers.
 */
namespace UserInterface.Shared.Hud
{
  public class ChestMarker : DirectionalMarker
  {
  }
}
