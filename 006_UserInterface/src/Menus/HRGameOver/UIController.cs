using System;

namespace UserInterface.Menus.HRGameOver
{
    public partial class UIController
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

        public void RequestHighlightsHRLoadingScreen(object homerunType)
        {
        }

        public void UnloadLoadingScreenFuze()
        {
        }

        public void WhiteFlash(Action value0)
        {
        }

        public UIController.GameContextData GameContext { get; set; }

        public UIController.GameIntroMovieData GameIntroMovie { get; set; }

        public static UIController Instance { get; set; }

        public bool Is3d { get; set; }

        public static UIController instance { get; set; }

        public class GameContextData
        {
            public bool HasFuLoaded { get; set; }
        }

        public class GameIntroMovieData
        {
            public void Hide()
            {
            }

            public void Play(Action value0)
            {
            }
        }
    }
}
