namespace UserInterface
{
    public class LayoutManager
    {
        public static object GetCurrentLayoutScaleFactor()
        {
            return default;
        }

        public static object LayoutChangedEvent { get; set; }
    }
}
