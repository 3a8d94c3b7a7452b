namespace UserInterface.Core.Navigation
{
    public class Owned
    {
        public object durationCM { get; set; }

        public object heightCM { get; set; }

        public object metricItemID { get; set; }
    }
}
