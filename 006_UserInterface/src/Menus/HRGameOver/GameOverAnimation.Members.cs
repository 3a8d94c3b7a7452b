using System;
using Ixtarex.Engine.UI.Flash.Display;

namespace UserInterface.Menus.HRGameOver
{
    partial class GameOverAnimation
    {
        /// <summary>Runs the handler each time the animation reaches the frame of the label (the clips' own
        /// addMovieEventListener, which a bare call inside this class does not reach; removing goes to it directly).</summary>
        public void addMovieEventListener(string label, Action<MovieClip> handler)
        {
            DisplayExtensions.addMovieEventListener(this, label, handler);
        }
    }
}
