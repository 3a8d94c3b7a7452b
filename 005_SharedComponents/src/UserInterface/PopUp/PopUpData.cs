/*
 * Mutable settings bag for a pop-up: message text, button label, an optional background alpha and
 * a MenuStack.
 */
using System.Runtime.CompilerServices;
using Ixtarex.Casper.Navigation;

namespace SharedComponents.UserInterface.PopUp
{
    public class PopUpData
    {
        public string message;

        public string buttonLabel;

        /// <summary>
        /// Nullable, so an unset value stays distinct from an explicit 0.
        /// </summary>
        public float? backgroundAlpha;

        public MenuStack popupStack;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public PopUpData()
        {
        }
    }
}
