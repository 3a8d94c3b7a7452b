/*
 * Four integer insets, one per side, in public mutable fields.
 */
namespace SharedComponents.UserInterface.Container
{
    public struct Padding
    {
        public int left;
        public int right;
        public int top;
        public int bottom;
    }
}
