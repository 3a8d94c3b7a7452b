using System;
using System.Collections.Generic;
using UserInterface.Menus.HRGameOver;

namespace UserInterface.Core.StoryLines
{
    /// <summary>The home-run storyline: its mode, its story chapter, what it tracks, and the menu it goes back to.</summary>
    public class HommerunStoryline : GameManager
    {
        private Action<object> goBack;

        public GameModeType HomerunType { get; set; }

        public StoryMode MODESTORYMODE { get; } = new StoryMode();

        public EventTracker eventTracker { get; } = new EventTracker();

        /// <summary>Whether the player is still in story mode (left by ExitStoryMode).</summary>
        public bool InStoryMode { get; private set; } = true;

        public void CheckFULoaded()
        {
        }

        /// <summary>What to call with the menu type the player goes back to.</summary>
        public void PreviousMenuType(Action<object> onGoBack)
        {
            goBack = onGoBack;
        }

        /// <summary>Back to the player select.</summary>
        public void SelectPlayerMenu()
        {
            goBack?.Invoke(typeof(UserInterface.Menus.HRSelectPlayer.HRSelectPlayerMenu));
        }

        public void UnlockModeStoryMode()
        {
            MODESTORYMODE.Unlocked = true;
        }

        public void ExitStoryMode()
        {
            InStoryMode = false;
        }

        /// <summary>A story mode: its chapter (1: the first) and whether it is open.</summary>
        public class StoryMode
        {
            public int ChapterNo { get; set; } = 1;

            public bool Unlocked { get; set; }
        }

        /// <summary>The storyline's tracked events, by name, in order.</summary>
        public class EventTracker
        {
            public List<string> Events { get; } = new List<string>();

            public void customEvent(string name)
            {
                Events.Add(name);
            }

            public void QuitHomeRunMode()
            {
                customEvent("QuitHomeRunMode");
            }
        }
    }
}
