namespace UserInterface.Menus.Quest
{
    public class LocalizedText
    {
        public static object Get(string valueValue)
        {
            return default;
        }
    }
}
