/*
 * Small helpers for tracking. They provide an event with an identifier created on demand, a World
 * extension that fetches the game tracking component, and a holder that pairs spent and received
 * currency arguments.
 */
using Ixtarex.Engine;
using Ixtarex.VSS;

namespace Game
{
    public class TrackingEvent
    {
        private string _guid;
        /// <summary>
        /// The first read while the value is empty creates a new identifier and keeps it. Setting
        /// null or empty causes a fresh one to be made on the next read.
        /// </summary>
        public string Guid
        {
            get
            {
                if (string.IsNullOrEmpty(_guid))
                    _guid = System.Guid.NewGuid().ToString();
                return _guid;
            }
            set
            {
                _guid = value;
            }
        }
        
        public GameTrackingComponent.TrackingEvents Type { get; set; }
        public string Data { get; set; }
    }

    static class TrackingExtentions
    {
        public static GameTrackingComponent GetTracking(this World world)
        {

            // Returns null when the component is missing or is not a GameTrackingComponent.
            return world.GetGlobalComponent<TrackingComponent>() as GameTrackingComponent;
        }
    }

    class CurrencyConversion
    {
        public CurrencySpentArgs Spent { get; set; }
        public CurrencyReceivedArgs Received { get; set; }

        /// <summary>
        /// True only once both halves have been set; Reset clears both.
        /// </summary>
        public bool HasValues => this.Spent != null && this.Received != null;

        public void Reset()
        {
            this.Spent = null;
            this.Received = null;
        }
    }
}
