using System;

namespace UserInterface.Menus.Shared.Interactive
{
    partial class ConfirmButton
    {
        public event Action<object> ConfirmPressed;

        public void Animate()
        {
        }

        public void CallOnRelease(Action<object> confirmTraining)
        {
        }

        public void SelectButton()
        {
        }

        public void SetUpClick(Action value0)
        {
        }

        public void StopAnimation()
        {
        }
    }
}
