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

        /// <summary>The part over the HUD SWF's clip of it (the clip is shown inside).</summary>
        public HRWelcomeMessage(Ixtarex.Engine.UI.Flash.Display.MovieClip clip) : this()
        {
            if (clip != null)
                AddChild(clip);
        }
    }
}
