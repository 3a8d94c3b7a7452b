namespace UserInterface.Menus.Main
{
    partial class TipsButtonContainer
    {
        public void PlayVisibility(bool active, int value1, bool value2)
        {
        }

        public TipsButtonContainer.ButtonData _button { get; set; }

        public object currentY { get; set; }

        public class ButtonData
        {
            public bool wantsTouches { get; set; }
        }
    }
}
