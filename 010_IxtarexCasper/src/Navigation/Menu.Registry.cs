using System.Collections.Generic;

namespace Ixtarex.Casper.Navigation
{
    /// <summary>
    /// The menus a root registers by name with the loader that builds them (RootMeta registers its
    /// party-swipe loader so). A name registered again takes the new loader.
    /// </summary>
    public abstract partial class Menu
    {
        private static readonly Dictionary<string, object> Loaders = new Dictionary<string, object>();

        public static void RegisterMenu(string name, object loader)
        {
            Loaders[name] = loader;
        }
    }
}
