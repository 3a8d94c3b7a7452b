using Ixtarex.Engine.UI.Flash.Display;
using System;

namespace UserInterface.Menus.Main
{
    partial class MainMenu
    {
        public event Action AvatarChanged;

        public event Action onMessageResponse;

        public void CoinValueChanged_OnTopLeagueDominance(bool value0)
        {
        }

        public void Delay(Action value0, float value1)
        {
        }

        public void KillScreen()
        {
        }

        public void PlayBackgroundMusic(object value0, object value1)
        {
        }

        public void SendCoinValueChanged_OnCoinValueChange(object tempTrainingPointsCount)
        {
        }

        public void SendMessageWithURLParams(string query)
        {
        }

        public void ShowBatterStartingPopUp()
        {
        }

        public void ShowPitcherStartingPopUp()
        {
        }

        public object DownloadAvatar { get; set; }

        public object OnTabSelected { get; set; }

        public object _animations { get; set; }

        public MainMenu.BackgroundData _background { get; set; }

        public object animations { get; set; }

        public MainMenu.AnimatorData animator { get; set; }

        public object existingKeys { get; set; }

        public int leaderboardRefreshThreshold { get; set; }

        private MainMenu.MovieClipData _movieClip;

        /// <summary>The menu's own clip, as the constructor looks its children up.</summary>
        public MainMenu.MovieClipData movieClip
        {
            get { return _movieClip ?? (_movieClip = new MovieClipData(this)); }
        }

        public Action onDataDownloaded { get; set; }

        public object showContentObject { get; set; }

        public class AnimatorData
        {
            public void SetFrame(int value0)
            {
            }

            public object _animations { get; set; }

            public object currentAnimation { get; set; }
        }

        public class BackgroundData
        {
            public void Hide()
            {
            }

            public void HideComplete()
            {
            }

            public void Show()
            {
            }
        }

        public class MovieClipData
        {
            private readonly MovieClip clip;

            public MovieClipData(MovieClip clip)
            {
                this.clip = clip;
            }

            public void Delay(Action showSubmenu, MenuConstants aPPEAR_TIME)
            {
            }

            public void Delay(Action<Type> showContent, object duration, Type previousMenu)
            {
            }

            public void Delay(Action<Type, object> loadNextMenu, object duration, Type type, object param)
            {
            }

            public T getChildByName<T>(string name) where T : DisplayObject
            {
                return clip.GetChildByName(name) as T;
            }

            public bool _visible { get; set; }
        }
    }
}
