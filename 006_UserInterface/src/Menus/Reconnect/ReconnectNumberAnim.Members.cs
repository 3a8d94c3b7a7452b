namespace UserInterface.Menus.Reconnect
{
    partial class ReconnectNumberAnim
    {
        /// <summary>The number clip seen through its timeline.</summary>
        public ClipTimeline MovieClip
        {
            get { return new ClipTimeline(this); }
        }
    }
}
