/*
 * Integer horizontal and vertical gaps held in public mutable fields.
 */
namespace SharedComponents.UserInterface.Container
{
    public struct Spacing
    {
        public int horizontal;
        public int vertical;
    }
}
