/*
 * An audio clip that exposes its identifier, untyped, through GetIdentifier.
 */
namespace UserInterface.Menus.Main
{
    public class AudioClip
    {
        public object GetIdentifier()
        {
            return default;
        }
    }
}
