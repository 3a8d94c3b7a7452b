/*
 * Marker subtype with no added members, created by SoundMarkersContainer for Gunfire markers.
 */
namespace UserInterface.Shared.Hud
{
  public class ShotMarker : DirectionalMarker
  {
  }
}
