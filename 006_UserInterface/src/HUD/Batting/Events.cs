namespace UserInterface.HUD.Batting
{
    public class Events
    {
        public static Events.SwipeDirectionType SwipeDirection { get; set; }

        public class SwipeDirectionType
        {
            public object Down { get; set; }

            public object Up { get; set; }
        }
    }
}
