namespace UserInterface.Menus.HRGameOver
{
    public class VerticalAlign
    {
        public static object bottom { get; set; }

        public static object top { get; set; }
    }
}
