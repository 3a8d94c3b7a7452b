namespace UserInterface.Menus.Quest
{
    public class CupPicker
    {
        public static string ActivePlayersCaspar { get; set; }
    }
}
