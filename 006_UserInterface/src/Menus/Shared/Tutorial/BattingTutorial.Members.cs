using System;

namespace UserInterface.Menus.Shared.Tutorial
{
    partial class BattingTutorial
    {
        public event Action<object> TutorialCompleted;

        public void NextPage()
        {
        }

        public void SetController(object controllerInput)
        {
        }

        public object Show()
        {
            return default;
        }

        public object Page { get; set; }

        public object maxPages { get; set; }
    }
}
