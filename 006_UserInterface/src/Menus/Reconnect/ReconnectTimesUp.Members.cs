namespace UserInterface.Menus.Reconnect
{
    partial class ReconnectTimesUp
    {
        public ReconnectTimesUp.MovieClipData MovieClip { get; set; }

        public static object RESET { get; set; }

        public class MovieClipData
        {
            public void gotoAndStop(object rESET)
            {
            }

            public ReconnectTimesUp.MovieClipData.TimelineData timeline { get; set; }

            public class TimelineData
            {
                public void stop()
                {
                }
            }
        }
    }
}
