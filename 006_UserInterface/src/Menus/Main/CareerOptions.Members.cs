using System;

namespace UserInterface.Menus.Main
{
    partial class CareerOptions
    {
        public void PlayAnimation(object hIDE_ANIMATION, Action value1)
        {
        }

        public object HIDE_ANIMATION { get; set; }
    }
}
