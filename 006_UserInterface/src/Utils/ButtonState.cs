namespace UserInterface.Utils
{
    public class ButtonState
    {
        public static object On { get; set; }
    }
}
