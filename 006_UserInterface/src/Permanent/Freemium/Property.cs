/*
 * Properties that can be animated; TEXT_INT, the only value, is 0.
 */
namespace UserInterface.Permanent.Freemium
{
    public enum Property
    {
        TEXT_INT,
    }
}
