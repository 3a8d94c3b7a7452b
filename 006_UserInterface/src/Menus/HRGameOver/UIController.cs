using System;

namespace UserInterface.Menus.HRGameOver
{
    public class UIController
    {
        public void Clear3dAnimationes()
        {
        }

        public void FadeToGame()
        {
        }

        public void GameIntroMovieRequested()
        {
        }

        public void GameIntroVideoIsPrepared()
        {
        }

        public void HideHighlightsHRLoadingScreen()
        {
        }

        public void UnloadLoadingScreenFuze()
        {
        }

        public void WhiteFlash(Action value0)
        {
        }

        public object GameContext { get; set; }

        public object GameIntroMovie { get; set; }

        public static UIController Instance { get; set; }

        public bool Is3d { get; set; }

        public static UIController instance { get; set; }
    }
}
