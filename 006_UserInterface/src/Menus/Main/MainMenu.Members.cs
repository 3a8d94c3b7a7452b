using Ixtarex.Engine.UI.Flash.Display;
using System;

namespace UserInterface.Menus.Main
{
    partial class MainMenu
    {
        public event Action AvatarChanged;

        /// <summary>Raised with whether the server took the coin message.</summary>
        public event Action<bool> onMessageResponse;

        public void CoinValueChanged_OnTopLeagueDominance(bool value0)
        {
        }

        /// <summary>Runs action after the given seconds.</summary>
        public void Delay(Action action, float seconds)
        {
            StartDelay(seconds, () => action());
        }

        /// <summary>Runs action (handed null) after the given seconds.</summary>
        public void Delay(Action<object> action, float seconds)
        {
            StartDelay(seconds, () => action(null));
        }

        private static void StartDelay(float seconds, Action run)
        {
            Ixtarex.Casper.Utility.ProgressTimer.Start((uint)(seconds * 1000), (timer, param) => run());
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

        /// <summary>Fetches the player's avatar picture (no avatar service here: nothing to fetch).</summary>
        public void DownloadAvatar()
        {
        }

        public Action OnTabSelected { get; set; }

        /// <summary>The menu's animations by name (its own, the events' and the sub-menu's).</summary>
        public System.Collections.Generic.Dictionary<string, MenuAnimation> _animations { get; } = new System.Collections.Generic.Dictionary<string, MenuAnimation>();

        public MainMenu.BackgroundData _background { get; set; }

        public System.Collections.Generic.Dictionary<string, MenuAnimation> animations { get { return _animations; } }

        /// <summary>An animation of the menu: how long it runs (seconds) and what it calls at its end.</summary>
        public class MenuAnimation
        {
            public float Duration { get; set; }

            public float HalfDuration { get { return Duration / 2f; } }

            public Action<bool> callback { get; set; }
        }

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

            public System.Collections.Generic.Dictionary<string, MenuAnimation> _animations { get; } = new System.Collections.Generic.Dictionary<string, MenuAnimation>();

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

            /// <summary>Runs action (handed true: show) after the given seconds.</summary>
            public void Delay(Action<bool> action, float seconds)
            {
                StartDelay(seconds, () => action(true));
            }

            /// <summary>Runs action with param after the given seconds.</summary>
            [System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
            public void Delay(Action<object> action, float seconds, object param = null)
            {
                StartDelay(seconds, () => action(param));
            }

            public void Delay(Action<Type> action, float seconds, Type type)
            {
                StartDelay(seconds, () => action(type));
            }

            /// <summary>Runs action with the menu type (type, when it is one) and param after the given seconds.</summary>
            public void Delay(Action<Type, object> action, float seconds, object type, object param = null)
            {
                StartDelay(seconds, () => action(type as Type, param));
            }

            public T getChildByName<T>(string name) where T : DisplayObject
            {
                return clip.GetChildByName(name) as T;
            }

            public bool _visible { get; set; }
        }
    }
}
