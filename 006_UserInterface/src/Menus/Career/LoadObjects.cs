namespace UserInterface.Menus.Career
{
    public class LoadObjects
    {
        /// <summary>The object holding a clip of the library's symbol; null when no library holds it (the SWF
        /// libraries are missing art here).</summary>
        public static Ixtarex.Engine.GameObject CreateMovieClipFromLibrary(string library, string symbol)
        {
            return null;
        }
    }
}
