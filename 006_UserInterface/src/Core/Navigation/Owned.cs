/*
 * Carries an int stars field, untyped durationCM and heightCM values, and a metricItemID whose Is
 * method takes one value and returns a bool.
 */
namespace UserInterface.Core.Navigation
{
    public class Owned
    {
        public int stars;

        public object durationCM { get; set; }

        public object heightCM { get; set; }

        public Owned.MetricItemIDData metricItemID { get; set; }

        public class MetricItemIDData
        {
            public bool Is(object mLBPlayer)
            {
                return default;
            }
        }
    }
}
