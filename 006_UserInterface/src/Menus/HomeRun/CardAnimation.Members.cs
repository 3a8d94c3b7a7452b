/*
 * Gives CardAnimation a Show call and lets callers add or remove movie event listeners by event
 * name. Both listener calls pass through to DisplayExtensions with this animation as the clip.
 */
using Ixtarex.Engine.UI.Flash.Display;
using System;

namespace UserInterface.Menus.HomeRun
{
    partial class CardAnimation
    {
        public void Show()
        {
        }

        public void addMovieEventListener(string sHOW_CARD1, Action<MovieClip> showCard1)
        {
            DisplayExtensions.addMovieEventListener(this, sHOW_CARD1, showCard1);
        }

        public void removeMovieEventListener(string sHOW_CARD1, Action<MovieClip> showCard1)
        {
            DisplayExtensions.removeMovieEventListener(this, sHOW_CARD1, showCard1);
        }
    }
}
