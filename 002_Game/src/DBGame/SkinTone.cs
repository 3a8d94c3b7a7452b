/*
 * Three skin tones numbered 0 to 2: Light, Medium and Dark.
 */
namespace DBGame
{
    public enum SkinTone
    {
        Light,
        Medium,
        Dark,
    }
}
