namespace UserInterface
{
    public class LayoutManager
    {
        public static object GetCurrentLayoutScaleFactor()
        {
            return default;
        }

        /// <summary>The name of the event raised when the stage's layout changes.</summary>
        public const string LayoutChangedEvent = "LayoutChanged";
    }
}
