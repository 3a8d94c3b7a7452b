/*
 * Adds to the partial MenuMainButton two tab events, one with no arguments and one passing an
 * IInteractiveControl. It also adds a frame query, two PlayVisibility overloads, language and show
 * calls, and a callback with its MainMenuSections parameter, icon frame label and selected flag.
 */
using System;

namespace UserInterface.Menus.Main
{
    partial class MenuMainButton
    {
        public event Action OnTabSelected;

        public event Action<SharedComponents.UserInterface.Control.IInteractiveControl> OnTabSelectionChanged;

        public MenuMainButton.FrameResult Frame()
        {
            return default;
        }

        public object PlayVisibility(bool active)
        {
            return default;
        }

        public object PlayVisibility(bool value0, float value1, bool value2)
        {
            return default;
        }

        public void SetLanguage(object existingKeys)
        {
        }

        public void Show()
        {
        }

        /// <summary>
        /// Callback takes no arguments, so CallbackParam is stored beside it rather than passed
        /// through the delegate.
        /// </summary>
        public Action Callback { get; set; }

        public MainMenuSections CallbackParam { get; set; }

        public string IconFrame { get; set; }

        public bool selected { get; set; }

        public class FrameResult
        {
            public object Index { get; set; }
        }
    }
}
