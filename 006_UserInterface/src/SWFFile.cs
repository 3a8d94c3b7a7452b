/*
 * Declares an empty SWFFile class with no state or behaviour.
 */
namespace UserInterface
{
    public class SWFFile
    {
    }
}
