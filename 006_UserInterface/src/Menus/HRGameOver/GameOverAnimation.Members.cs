using System;

namespace UserInterface.Menus.HRGameOver
{
    partial class GameOverAnimation
    {
        public void addMovieEventListener(string sHOW_RANKINGS_ANIM_END, Action<object> checkToShowRankings)
        {
        }

        public void removeMovieEventListener(string sHOW_RANKINGS_ANIM_END, Action<object> checkToShowRankings)
        {
        }
    }
}
