namespace UserInterface.Menus.Shared.Floats
{
    public class LifeCycle
    {
        public bool EmptySlot { get; set; }

        public static LifeCycle Instance { get; set; }

        public int SaveIndex { get; set; }
    }
}
