using System;
using Ixtarex.Engine.UI.Flash.Display;

namespace UserInterface.Menus.BallisticBashRoyal
{
    partial class BBRoyalRoundResult
    {
        /// <summary>The screen's content: the screen itself (its parent is the tab container that holds it).</summary>
        private DisplayObject Content
        {
            get { return this; }
        }

        /// <summary>A tap on the screen's close button (its clip "closeButton", if the art has one) runs onClose.</summary>
        public void AddCloseButtonListener(Action onClose)
        {
            if (GetChildByName("closeButton") is MovieClip closeButton)
                closeButton.TouchTap += (sender, e) => onClose();
        }

        /// <summary>Fades the screen in over the milliseconds (nothing is drawn in between: it is fully shown at once).</summary>
        public void SetScreenFadeIn(int milliseconds, bool fadeIn)
        {
            Alpha = 1f;
        }

        /// <summary>The screen's tab was shown or laid out again: its texts and its result panel are put up.</summary>
        private void OnTabUpdate(object sender, EventArgs e)
        {
            SetLanguage();
            roundResult?.Show(true);
        }
    }
}
