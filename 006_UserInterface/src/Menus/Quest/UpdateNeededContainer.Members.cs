using UserInterface.Menus.Shared.Buttons;

namespace UserInterface.Menus.Quest
{
    partial class UpdateNeededContainer
    {
        public UpdateNeededContainer()
        {
        }

        /// <summary>The container shown in the notice's clip, its text set and hidden until Show(true).</summary>
        public UpdateNeededContainer(AppstoreWarningMessage message) : this()
        {
            message.addChild(this);
            SetText();
        }

        public void Hide()
        {
            Show(false);
        }
    }
}
