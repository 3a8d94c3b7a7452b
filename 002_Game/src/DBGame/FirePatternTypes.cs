/*
 * Five fire pattern kinds, numbered 0 (Single) to 4 (Vertical).
 */
namespace DBGame
{
    public enum FirePatternTypes
    {
        Single,
        Continuous,
        Shotgun,
        Spiral,
        Vertical,
    }
}
