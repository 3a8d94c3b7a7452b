/*
 * An interface with no members, for athlete collections.
 */
namespace UserInterface.Menus
{
    public interface IAthletesCollection
    {
    }
}
