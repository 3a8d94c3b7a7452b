namespace UserInterface.Menus.Shared.Tutorial
{
    partial class PitchingThrowControllerButtonsHintLayout
    {
        public object SetInfo(object value0)
        {
            return default;
        }

        public void SetLanguage()
        {
        }

        public bool IsVisible { get; set; }
    }
}
