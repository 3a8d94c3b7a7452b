namespace UserInterface.Menus
{
    public class Language
    {
        public Language Get(string text)
        {
            return default;
        }

        public object ToUpper()
        {
            return default;
        }
    }
}
