using System;

namespace UserInterface.Menus.Main
{
    partial class TipsButtonContainer
    {
        public void PlayAnimation(object hIDE_ANIMATION, Action value1)
        {
        }

        public void PlayVisibility(bool active, int value1, bool value2)
        {
        }

        public object HIDE_ANIMATION { get; set; }

        public TipsButtonContainer.ButtonData _button { get; set; }

        public object currentY { get; set; }

        public class ButtonData
        {
            public bool wantsTouches { get; set; }
        }
    }
}
