/*
 * Declares the navigation button's public surface: a Click event with an object argument, state
 * and handler calls whose bodies are empty, so nothing here raises Click, and untyped properties
 * that start null. KeyCodesData.ToArray always returns null as written.
 */
using System;

namespace UserInterface.Menus.Shared.Interactive
{
    partial class NavButton
    {
        public event Action<object> Click;

        public void Disable()
        {
        }

        public void Enable()
        {
        }

        public void HideNoAnimation()
        {
        }

        public void OnPress(Action<object> value0)
        {
        }

        public void SetAction(Action<object> leaveMenu)
        {
        }

        public void SetElementtId(string value0)
        {
        }

        public object Label { get; set; }

        public object clickHandler { get; set; }

        public NavButton.KeyCodesData keyCodes { get; set; }

        public object movieName { get; set; }

        public class KeyCodesData
        {
            public object ToArray()
            {
                return default;
            }
        }
    }
}
