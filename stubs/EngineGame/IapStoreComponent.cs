// Stand-in: the app store's side of a player's in-app store (a 002 user component, so built with the parts):
// nothing is paid, so no purchase completes.
using System;
using System.Collections.Generic;
using Ixtarex.Engine;
using Ixtarex.OnlinePlatform;

namespace Game
{
    /// <summary>
    /// A player's in-app store, on the CRM object. Stand-in for the store's side: nothing is ever
    /// paid here, so no purchase completes and no redeem code is claimed.
    /// </summary>
    [Component("Online/Iap Store", false)]
    public class IapStoreComponent : UserComponentBase
    {
        public class PurchaseCompletedArgs : EventArgs
        {
            public Dictionary<string, int> Diff { get; set; } = new Dictionary<string, int>();
        }

        public class GoogleRedeemCodeArgs : EventArgs
        {
            public Dictionary<string, int> Diff { get; set; } = new Dictionary<string, int>();
        }

        /// <summary>The store part of the player's stored profile (what was bought).</summary>
        public class InventorySection : ProfileSection
        {
            public InventorySection(Profile profile) : base(profile, "inventory")
            {
            }
        }

        public event EventHandler<PurchaseCompletedArgs> PurchaseCompleted;
        public event EventHandler<GoogleRedeemCodeArgs> GoogleRedeemCode;
    }
}
