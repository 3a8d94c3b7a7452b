using System;

namespace Ixtarex.Casper.Navigation
{
    /// <summary>
    /// Tells whoever listens that a loading screen is up (RootPermanent calls it when an alert comes
    /// while its loading screen shows).
    /// </summary>
    public abstract partial class Menu
    {
        public static event Action<object> StartLoad;

        public static void CallOnStartLoad(object loadingScreen)
        {
            StartLoad?.Invoke(loadingScreen);
        }
    }
}
