namespace UserInterface.Menus.Shared.Tutorial
{
    partial class ButtonsSelectorXbox
    {
        /// <summary>The frame that shows the selected button.</summary>
        public int Frame
        {
            get { return currentFrame; }
            set { gotoAndStop(value); }
        }
    }
}
