// Stand-in: the ad network's side of a player's ads (a 002 user component, so built with the parts): no ad is
// shown, so none becomes available and no reward comes unless a caller reports a watched ad (AdWatched).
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
    /// here, so no ad becomes available and no reward comes, unless a caller reports a watched ad
    /// through AdWatched. The age gate (birth date and gender) is kept in the player's ads inventory.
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

        /// <summary>Stores the player's birth date and gender for the age gate; nulls clear them.</summary>
        public async Task SetBirthdateAndGender(DateTime? birthdate, string gender, CancellationToken ct)
        {
            var section = await Session.GetService<StorageService>().GetProfile().GetProfileSection<AdsInventorySection>("adsInventory", ct);
            section.JsonProfile["birthdate"] = birthdate;
            section.JsonProfile["gender"] = gender;
            await section.Save(ct);
        }

        /// <summary>The ad network's report of an ad watched to its end, with what it rewards.</summary>
        public void AdWatched(RewardSource source, Dictionary<string, int> diff)
        {
            RewardReceived?.Invoke(this, new RewardReceivedArgs { Source = source, Diff = diff });
        }
    }
}
