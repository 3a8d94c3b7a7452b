using System;
using Ixtarex.Engine.UI.Flash.Display;

namespace UserInterface.Menus.HRGameOver
{
    partial class GameOverAnimation
    {
        /// <summary>Runs the handler each time the animation reaches the frame of the label.</summary>
        public void addMovieEventListener(string label, Action<object> handler)
        {
            AddFrameScript(label, clip => handler(clip));
        }

        public void addMovieEventListener(string label, Action<MovieClip> handler)
        {
            AddFrameScript(label, handler);
        }

        /// <summary>The label's frame runs no handler any more.</summary>
        public void removeMovieEventListener(string label, Action<object> handler)
        {
            RemoveFrameScript(GetFrameIndex(label));
        }

        public void removeMovieEventListener(string label, Action<MovieClip> handler)
        {
            RemoveFrameScript(GetFrameIndex(label));
        }
    }
}
