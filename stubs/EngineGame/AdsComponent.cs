// Stand-in: the ad network's side of a player's ads (a 002 user component, so built with the parts): no ad is
// shown, so none becomes available and no reward comes.
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Ixtarex.Engine;
using Ixtarex.OnlinePlatform;

namespace Game
{
    /// <summary>
    /// A player's ads, on the CRM object. Stand-in for the ad network's side: no ad is ever shown
    /// here, so no ad becomes available and no reward comes.
    /// </summary>
    [Component("Online/Ads", false)]
    public class AdsComponent : UserComponentBase
    {
        /// <summary>Where the rewards of a watched ad are defined.</summary>
        public enum RewardSource
        {
            CRM,
            HARDCODE_LIST,
        }

        public class AdAvailabilityEvent : EventArgs
        {
            public string Placement { get; set; }
            public bool Available { get; set; }
        }

        public class AdErrorEventData : EventArgs
        {
            public string Placement { get; set; }
            public string Error { get; set; }
        }

        public class RewardReceivedArgs : EventArgs
        {
            public RewardSource Source { get; set; }

            /// <summary>The items given, with their quantities.</summary>
            public Dictionary<string, int> Diff { get; set; } = new Dictionary<string, int>();
        }

        /// <summary>The ads part of the player's stored profile (the age gate).</summary>
        public class AdsInventorySection : ProfileSection
        {
            public AdsInventorySection(Profile profile) : base(profile, "adsInventory")
            {
            }
        }

        public event EventHandler<AdAvailabilityEvent> AdAvailable;
        public event EventHandler<AdErrorEventData> AdError;
        public event EventHandler<RewardReceivedArgs> RewardReceived;

        /// <summary>Tells the ad network the player's birth date and gender for its age gate (nulls clear them):
        /// no ad network is here, so nothing is told.</summary>
        public Task SetBirthdateAndGender(DateTime? birthdate, string gender, CancellationToken ct)
        {
            return Task.CompletedTask;
        }
    }
}
