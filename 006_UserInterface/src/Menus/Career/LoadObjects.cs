namespace UserInterface.Menus.Career
{
    public class LoadObjects
    {
        public static object CreateMovieClipFromLibrary(string value0, string value1)
        {
            return default;
        }
    }
}
