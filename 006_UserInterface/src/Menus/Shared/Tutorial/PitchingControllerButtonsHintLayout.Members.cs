using Ixtarex.Engine;

namespace UserInterface.Menus.Shared.Tutorial
{
    partial class PitchingControllerButtonsHintLayout
    {
        /// <summary>The hint's two texts: the navigation line and the page's hint.</summary>
        public void SetInfo(LocId navigation, LocId hint)
        {
            Navigation = navigation;
            Hint = hint;
        }

        public LocId Navigation { get; private set; }

        public LocId Hint { get; private set; }

        public void SetLanguage()
        {
        }

    }
}
