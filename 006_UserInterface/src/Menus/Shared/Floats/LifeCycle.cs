/*
 * Through a static Instance, null until set, shares an EmptySlot flag and an integer SaveIndex.
 */
namespace UserInterface.Menus.Shared.Floats
{
    public class LifeCycle
    {
        public bool EmptySlot { get; set; }

        public static UserInterface.Menus.Shared.Floats.LifeCycle Instance { get; set; }

        public int SaveIndex { get; set; }
    }
}
