namespace UserInterface.Menus.Training
{
    public class TouchEventType
    {
        public static object Tap { get; set; }
    }
}
