using Ixtarex.Engine;
using System;
using System.Collections.Generic;
using UserInterface.Menus.Options;

namespace UserInterface.Menus.Shared.Tutorial
{
    partial class PitchingTutorial
    {
        public event Action<object> TutorialCompleted;

        public static object FastCreate(PitchingHelp value0, string value1, string value2, int value3)
        {
            return default;
        }

        public void NextPage()
        {
        }

        public void PrevPage()
        {
        }

        public void RefreshPageIndicator()
        {
        }

        public void Reset(object unlockedCoaches)
        {
        }

        public void SetText(object titleText, object value1)
        {
        }

        public void SetTutorialButtonState(object done)
        {
        }

        public void SetTutorialForFTUE(List<PitchingTutorial.PitchingTutorialPages> defaultOnlyList)
        {
        }

        public void SetupPFLControllerFielderLayout()
        {
        }

        public void SetupPFLControllerLayout()
        {
        }

        public object Show()
        {
            return default;
        }

        public PitchingHelpOffset BBROffset { get; set; }

        public PitchingHelpOffset ChoiceOffset { get; set; }

        public PitchingHelpOffset MetalOffset { get; set; }

        public object Page { get; set; }

        public int PageCount { get; set; }

        public object PageMax { get; set; }

        public bool ShowNextPageButton { get; set; }

        public bool ShowPreviousPageButton { get; set; }

        public object TitleText { get; set; }

        public PitchingHelpOffset WoodOffset { get; set; }

        public PitchingTutorial.BarData bar { get; set; }

        public object maxPages { get; set; }

        public class BarData
        {
            public PitchingTutorial.BarData.StageData stage { get; set; }

            public class StageData
            {
                public Device Device { get; set; }
            }
        }
    }
}
