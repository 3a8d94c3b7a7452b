namespace UserInterface.Menus
{
    public class Language
    {
        public static Language Get(string text)
        {
            return default;
        }
    }
}
