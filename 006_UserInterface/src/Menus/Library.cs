using Ixtarex.Engine;

namespace UserInterface.Menus
{
    public class Library
    {
        public static Texture GetTexture(string swapGIFPath)
        {
            return default;
        }

        public object Image { get; set; }
    }
}
