/*
 * Adds to the partial AccessPointButton show, hide and on-top calls, an Action<object> setter,
 * open and selected flags, and a button record that exposes its width.
 */
using System;

namespace UserInterface.Menus.Main
{
    partial class AccessPointButton
    {
        public void Hide()
        {
        }

        public void SetAction(Action<object> toggleAccessPoint)
        {
        }

        public void Show()
        {
        }

        public void ShowOnTop()
        {
        }

        public static object BUTTON_ID { get; set; }

        public bool IsOpened { get; set; }

        public bool IsSelected { get; set; }

        /// <summary>
        /// The button is created inline, so button.width can be read without a null check unless
        /// button is reassigned.
        /// </summary>
        public AccessPointButton.ButtonData button { get; set; } = new AccessPointButton.ButtonData();

        public class ButtonData
        {
            public float width { get; set; }
        }
    }
}
