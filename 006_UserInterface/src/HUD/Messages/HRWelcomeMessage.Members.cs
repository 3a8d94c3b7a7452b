using System;

namespace UserInterface.HUD.Messages
{
    partial class HRWelcomeMessage
    {
        public event Action<HRWelcomeMessage> OnHideCompleted;

        public void BlockShowing()
        {
        }

        public void Hide()
        {
        }

        public void UnblockShowing()
        {
        }
    }
}
