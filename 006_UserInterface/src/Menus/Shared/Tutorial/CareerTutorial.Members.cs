using System;

namespace UserInterface.Menus.Shared.Tutorial
{
    partial class CareerTutorial
    {
        public event Action<object> TutorialCompleted;

        public void NextPage()
        {
        }

        public void Show()
        {
        }

        public string Page { get; set; }

        public object maxPages { get; set; }
    }
}
