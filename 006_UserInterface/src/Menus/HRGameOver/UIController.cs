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

        /// <summary>A white flash, then what follows (no file draws the flash: it follows at once).</summary>
        public void WhiteFlash(Action value0)
        {
            value0?.Invoke();
        }

        public UIController.GameContextData GameContext { get; set; } = new UIController.GameContextData();

        public UIController.GameIntroMovieData GameIntroMovie { get; set; } = new UIController.GameIntroMovieData();

        public static UIController Instance { get; set; } = new UIController();

        public bool Is3d { get; set; }

        /// <summary>The same controller as Instance (the menus name it both ways).</summary>
        public static UIController instance => Instance;

        public class GameContextData
        {
            public bool HasFuLoaded { get; set; }
        }

        public class GameIntroMovieData
        {
            public void Hide()
            {
            }

            /// <summary>Plays the intro movie, then what follows its end (no file gives the movie: it ends at once).</summary>
            public void Play(Action value0)
            {
                value0?.Invoke();
            }
        }
    }
}
