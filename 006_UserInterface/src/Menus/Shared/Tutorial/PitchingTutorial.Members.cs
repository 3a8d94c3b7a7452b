using System;
using System.Collections.Generic;
using SharedComponents.UserInterface.Control;
using Ixtarex.Engine;
using Ixtarex.Engine.UI.Flash.Text;

namespace UserInterface.Menus.Shared.Tutorial
{
    partial class PitchingTutorial
    {
        /// <summary>Raised when NextPage runs past the last page.</summary>
        public event Action<object> TutorialCompleted;

        public static new PitchingTutorial FastCreate(Ixtarex.Aspects.IFastAccess owner, string ownerType, string field, int level)
        {
            return new PitchingTutorial { Name = field };
        }

        public PitchingTutorial()
        {
            CurrentList = defaultOnlyList;
        }

        /// <summary>The next page; past the last one the tutorial is completed.</summary>
        public void NextPage()
        {
            bool onLast = CurrentPageIndex >= CurrentList.Count - 1;
            ShowNextPage();
            if (onLast)
                TutorialCompleted?.Invoke(this);
        }

        public void PrevPage()
        {
            ShowPrevPage();
        }

        /// <summary>The page arrows: back from the second page on, next up to the last but one.</summary>
        public void RefreshPageIndicator()
        {
            ShowPreviousPageButton = CurrentPageIndex > 0;
            ShowNextPageButton = CurrentPageIndex < CurrentList.Count - 1;
        }

        /// <summary>Back to the first page of the list in use; the unlocked coaches are kept.</summary>
        public void Reset(List<int> unlockedCoaches)
        {
            UnlockedCoaches = unlockedCoaches;
            CurrentPageIndex = 0;
            GoToFirstPage();
            RefreshPageIndicator();
        }

        public void SetText(Textfield field, string text)
        {
            if (field != null)
                field.text = text;
        }

        public void SetTutorialButtonState(TutorialButtonState state)
        {
            ButtonState = state;
        }

        /// <summary>The list to page through (the FTUE and help pages start it from its first page).</summary>
        public void SetTutorialForFTUE(List<PitchingTutorial.PitchingTutorialPages> list)
        {
            tutorialList = list;
            CurrentList = list;
            CurrentPageIndex = 0;
        }

        /// <summary>The pitch page with a connected controller: its art as the controller gives it.</summary>
        public void SetupPFLControllerLayout()
        {
            SetupPitchingControllerButtonsLayout(ControllerInput);
        }

        /// <summary>The fielder page with a connected controller: its art as the controller gives it.</summary>
        public void SetupPFLControllerFielderLayout()
        {
            SetupPitchingControllerButtonsLayout(ControllerInput);
        }

        public void Show()
        {
            Visible = true;
            GoToFirstPage();
            RefreshPageIndicator();
        }

        /// <summary>The input the pages were set up for (SetController).</summary>
        public ControllerInput ControllerInput { get; set; }

        public List<int> UnlockedCoaches { get; private set; }

        public TutorialButtonState ButtonState { get; private set; }

        public PitchingHelpOffset BBROffset { get; } = new PitchingHelpOffset();

        public PitchingHelpOffset ChoiceOffset { get; } = new PitchingHelpOffset();

        public PitchingHelpOffset MetalOffset { get; } = new PitchingHelpOffset();

        public PitchingHelpOffset WoodOffset { get; } = new PitchingHelpOffset();

        /// <summary>The page shown, from 1.</summary>
        public int Page { get { return CurrentPageIndex + 1; } }

        public int PageCount { get { return Page; } }

        public int PageMax { get { return CurrentList.Count; } }

        public int maxPages { get { return PageMax; } }

        public bool ShowNextPageButton { get; set; }

        public bool ShowPreviousPageButton { get; set; }

        public Textfield TitleText { get; set; }

        public PitchingTutorial.BarData bar { get; } = new PitchingTutorial.BarData();

        public class BarData
        {
            public PitchingTutorial.BarData.StageData stage { get; } = new PitchingTutorial.BarData.StageData();

            public class StageData
            {
                public Device Device { get; set; } = Device.Default;
            }
        }
    }
}
