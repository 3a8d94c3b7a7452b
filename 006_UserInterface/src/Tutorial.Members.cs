using System;
using Ixtarex.Engine.UI.Flash.Display;
using UserInterface.Menus.Shared.Interactive;

namespace UserInterface.Menus.Options
{
    public partial class Tutorial
    {
        /// <summary>Raised with the button a touch began on (btnTutorial, btnCareer or btnWhatsNew).</summary>
        public event Action<LongNavButton> ButtonPressed;

        private void ButtonClickHandler(object sender, TouchEventArgs e)
        {
            LongNavButton button = sender as LongNavButton;
            if (button != null)
                ButtonPressed?.Invoke(button);
        }
    }
}
