namespace UserInterface.Menus.Reconnect
{
    partial class ReconnectCountdown
    {
        /// <summary>The countdown clip seen through its timeline.</summary>
        public ClipTimeline MovieClip
        {
            get { return new ClipTimeline(this); }
        }
    }
}
