namespace UserInterface.Core.Navigation
{
    public class UIAlign
    {
        public static object Left { get; set; }

        public static object Right { get; set; }
    }
}
