using System;
using Ixtarex.Engine.UI.Flash.Display;

namespace UserInterface.Menus.Shared.Tutorial
{
    partial class BattingTutorial
    {
        /// <summary>Raised when NextPage runs past the last page.</summary>
        public event Action<object> TutorialCompleted;

        private Action gotoPageCallback;

        /// <summary>The clip the pages' messages are shown in and the height they have there.</summary>
        public DisplayObject MessageTarget { get; private set; }

        public float MessageHeight { get; private set; }

        /// <summary>The next page; past the last one the tutorial is completed.</summary>
        public void NextPage()
        {
            if (IsLastPage())
                TutorialCompleted?.Invoke(this);
            else
                ShowNextPage();
        }

        public void PrevPage()
        {
            ShowPrevPage();
        }

        /// <summary>Shows the page at that index of the list (kept within it).</summary>
        public void SetPage(int index)
        {
            if (NumPages() == 0)
                return;
            CurrentPageIndex = Math.Clamp(index, 0, CurrentList.Count - 1);
            ShowPage(CurrentList[CurrentPageIndex]);
        }

        /// <summary>The pages of the list in use (none while no list is set).</summary>
        public int NumPages()
        {
            return CurrentList == null ? 0 : CurrentList.Count;
        }

        /// <summary>The index of the page shown.</summary>
        public int CurMessageID()
        {
            return CurrentPageIndex;
        }

        public bool IsFirstPage()
        {
            return CurrentPageIndex <= 0;
        }

        public bool IsLastPage()
        {
            return CurrentPageIndex >= NumPages() - 1;
        }

        public void SetTarget(DisplayObject target, float height)
        {
            MessageTarget = target;
            MessageHeight = height;
        }

        /// <summary>Kept for the page jumps the tutorial makes by itself.</summary>
        public void SetGotoPageCallback(Action callback)
        {
            gotoPageCallback = callback;
        }

        public void Show()
        {
            Visible = true;
            GoToFirstPage();
        }

        /// <summary>The input the pages are shown for (kept).</summary>
        public void SetController(SharedComponents.UserInterface.Control.ControllerInput controllerInput)
        {
            ControllerInput = controllerInput;
        }

        public SharedComponents.UserInterface.Control.ControllerInput ControllerInput { get; private set; }

        /// <summary>The page shown, from 1.</summary>
        public int Page { get { return CurrentPageIndex + 1; } }

        public int maxPages { get { return NumPages(); } }
    }
}
