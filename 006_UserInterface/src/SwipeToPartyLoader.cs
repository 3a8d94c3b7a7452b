/*
 * Declares an empty SwipeToPartyLoader class with no members or state.
 */
namespace UserInterface
{
    public class SwipeToPartyLoader
    {
    }
}
