/*
 * Declares HLObject with no members, so it adds no state or behaviour of its own.
 */
namespace UserInterface.Core.HLInterface
{
    public class HLObject
    {
    }
}
