/*
 * Gives static access to a texture by path and to a sound by id. Get builds the sound as a new T
 * with only its Id set.
 */
using Ixtarex.Engine;

namespace UserInterface.Menus
{
    public class Library
    {
        public static Texture GetTexture(string swapGIFPath)
        {
            return default;
        }

        /// <summary>The library's sound of that id.</summary>
        public static T Get<T>(DB.ID id) where T : DB.Audio, new()
        {
            return new T { Id = id };
        }

        public object Image { get; set; }
    }
}
