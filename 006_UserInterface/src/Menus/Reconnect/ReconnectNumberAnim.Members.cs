namespace UserInterface.Menus.Reconnect
{
    partial class ReconnectNumberAnim
    {
        public ReconnectNumberAnim.MovieClipData MovieClip { get; set; }

        public class MovieClipData
        {
            public ReconnectNumberAnim.MovieClipData.TimelineData timeline { get; set; }

            public class TimelineData
            {
                public void stop()
                {
                }
            }
        }
    }
}
