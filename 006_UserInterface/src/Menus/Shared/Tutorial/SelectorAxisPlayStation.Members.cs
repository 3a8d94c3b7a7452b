namespace UserInterface.Menus.Shared.Tutorial
{
    partial class SelectorAxisPlayStation
    {
        /// <summary>The frame that shows the selected stick.</summary>
        public int Frame
        {
            get { return currentFrame; }
            set { gotoAndStop(value); }
        }
    }
}
