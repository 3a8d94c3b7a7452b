/*
 * Integer left and top offsets held in public mutable fields.
 */
namespace SharedComponents.UserInterface.Container
{
    public struct Offset
    {
        public int left;
        public int top;
    }
}
