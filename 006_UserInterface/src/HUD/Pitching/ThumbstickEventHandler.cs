/*
 * Thumbstick handler shape: stick value, screen point, and whether it moved and a tip showed.
 */
using Ixtarex.Engine;

namespace UserInterface.HUD.Pitching
{
    public delegate void ThumbstickEventHandler(Vector2 value, Vector2 screenCoordinates, bool moved, bool tipShown);
}
