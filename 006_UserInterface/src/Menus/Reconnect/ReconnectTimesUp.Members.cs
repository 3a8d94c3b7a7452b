namespace UserInterface.Menus.Reconnect
{
    partial class ReconnectTimesUp
    {
        /// <summary>The times-up clip seen through its timeline.</summary>
        public ClipTimeline MovieClip
        {
            get { return new ClipTimeline(this); }
        }

        public static object RESET { get; set; }
    }
}
