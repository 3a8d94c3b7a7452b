/*
 * Defines reward items that reset parts of a player's state when claimed. Each subclass fixes a
 * ResetProfileType and a tracking id, and its Claim first calls the base claim, which throws on a
 * second claim, before any reset work. Depending on the class, that work is a background
 * game-section reset, a reset dispatch keyed by Subtype, handing Quantity to SetCurrency for one
 * currency, or clearing birthdate and gender on the CRM ad component. Every concrete class has
 * both a parameterless constructor and one built from a database row.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Game;
using Ixtarex.Engine;
using Ixtarex.Logs;
using Ixtarex.OnlinePlatform;
using Ixtarex.OnlinePlatform.Clans;
using Ixtarex.OnlinePlatform.Inventory;
using Ixtarex.OnlinePlatform.Missions;
using Ixtarex.OnlinePlatform.Postmarks;
using Ixtarex.OnlinePlatform.Storage;
using Ixtarex.Util;

namespace Game
{
    /// <summary>
    /// resetType starts as a full reset, and each subclass overwrites it in both of its
    /// constructors.
    /// </summary>
    internal class ResetRewardItem : RewardItem
    {
        public ResetProfileType ResetType { get { return resetType; } }
        protected ResetProfileType resetType = ResetProfileType.c_full;

        public virtual string GetResetMessage()
        {
            // Drops the leading five characters of Type, so ResetSoftCurrency gives "Your
            // SoftCurrency was reset"; a Type shorter than five characters makes Substring throw.
            return "Your " + Type.Substring("Reset".Length) + " was reset";
        }

        protected ResetRewardItem()
        {
        }
        protected ResetRewardItem(int qty, DatabaseReward reward, TrackingSource source) : base(qty, reward, source) { }

    }

    internal class ResetProfileRewardItem : ResetRewardItem, ITrackableItem
    {
        public GameTrackingComponent.ItemName TrackingId => GameTrackingComponent.ItemName.PROFILE_RESET;

        public ResetProfileRewardItem()
        {
            resetType = ResetProfileType.c_full;
        }

        public ResetProfileRewardItem(DatabaseReward reward, TrackingSource source) : base(1, reward, source)
        {
            resetType = ResetProfileType.c_full;
        }

        public override void Claim(World world, PlayerProfileComponent profile)
        {
            base.Claim(world, profile);
            // The section reset runs in the background on the profile's token, so Claim returns
            // before it finishes.
            MoreAsync.FireAndForgetTask(profile.ResetGameSection(profile.CancellationToken));
        }
    }

    internal class ResetDatacenterRewardItem : ResetRewardItem, ITrackableItem
    {
        public GameTrackingComponent.ItemName TrackingId => GameTrackingComponent.ItemName.PROFILE_RESET;

        public ResetDatacenterRewardItem()
        {
            resetType = ResetProfileType.c_full;
        }

        public ResetDatacenterRewardItem(DatabaseReward reward, TrackingSource source) : base(1, reward, source)
        {
            resetType = ResetProfileType.c_full;
        }

        public override void Claim(World world, PlayerProfileComponent profile)
        {
            base.Claim(world, profile);
            // Subtype comes from the database row or from the parsed reward name.
            profile.DispatchProfileReset(Subtype);
        }
    }


    internal class ResetHardCurrencyRewardItem : ResetRewardItem, ITrackableItem
    {
        public GameTrackingComponent.ItemName TrackingId => GameTrackingComponent.ItemName.HARD_CURRENCY_RESET;

        public ResetHardCurrencyRewardItem()
        {
            resetType = ResetProfileType.c_hardCurrency;
        }
        public ResetHardCurrencyRewardItem(int quantity, DatabaseReward reward, TrackingSource source) :
            base(quantity, reward, source)
        {
            resetType = ResetProfileType.c_hardCurrency;
        }

        public override void Claim(World world, PlayerProfileComponent profile)
        {
            base.Claim(world, profile);
            // Quantity is handed over as the hard currency amount, with free cash as the income
            // source.
            profile.SetCurrency(Quantity, CurrencyType.HardCurrency.ToString(), GameTrackingComponent.IncomeSource.FREE_CASH, true);
        }
    }

    internal class ResetSoftCurrencyRewardItem : ResetRewardItem, ITrackableItem
    {
        public GameTrackingComponent.ItemName TrackingId => GameTrackingComponent.ItemName.SOFT_CURRENCY_1_RESET;

        public ResetSoftCurrencyRewardItem()
        {
            resetType = ResetProfileType.c_softCurrency;
        }
        public ResetSoftCurrencyRewardItem(int quantity, DatabaseReward reward, TrackingSource source) :
            base(quantity, reward, source)
        {
            resetType = ResetProfileType.c_softCurrency;
        }

        public override void Claim(World world, PlayerProfileComponent profile)
        {
            base.Claim(world, profile);
            profile.SetCurrency(Quantity, CurrencyType.SoftCurrency.ToString(), GameTrackingComponent.IncomeSource.FREE_CASH, true);
        }
    }

    internal class ResetAgentsCurrencyRewardItem : ResetRewardItem, ITrackableItem
    {
        /// <summary>
        /// Uses the same tracking id as the soft currency reset.
        /// </summary>
        public GameTrackingComponent.ItemName TrackingId => GameTrackingComponent.ItemName.SOFT_CURRENCY_1_RESET;

        public ResetAgentsCurrencyRewardItem()
        {
            resetType = ResetProfileType.c_otherCurrency;
        }
        public ResetAgentsCurrencyRewardItem(int quantity, DatabaseReward reward, TrackingSource source) :
            base(quantity, reward, source)
        {
            resetType = ResetProfileType.c_otherCurrency;
        }

        public override void Claim(World world, PlayerProfileComponent profile)
        {
            base.Claim(world, profile);
            profile.SetCurrency(Quantity, CurrencyType.OtherCurrency.ToString(), GameTrackingComponent.IncomeSource.FREE_CASH, true);
        }
    }

    internal class ResetPlayerXPRewardItem : ResetRewardItem, ITrackableItem
    {
        public GameTrackingComponent.ItemName TrackingId => GameTrackingComponent.ItemName.PROFILE_RESET;

        public ResetPlayerXPRewardItem()
        {
            resetType = ResetProfileType.c_playerXP;
        }
        public ResetPlayerXPRewardItem(int quantity, DatabaseReward reward, TrackingSource source) :
            base(quantity, reward, source)
        {
            resetType = ResetProfileType.c_playerXP;
        }

        public override void Claim(World world, PlayerProfileComponent profile)
        {
            // Marks the item claimed and makes no other change to the profile.
            base.Claim(world, profile);
        }
    }

    internal class ResetAgeGateRewardItem : ResetRewardItem, ITrackableItem
    {
        public GameTrackingComponent.ItemName TrackingId => GameTrackingComponent.ItemName.AGE_RESET;

        public ResetAgeGateRewardItem()
        {
            resetType = ResetProfileType.c_age;
        }
        public ResetAgeGateRewardItem(int quantity, DatabaseReward reward, TrackingSource source) :
            base(quantity, reward, source)
        {
            resetType = ResetProfileType.c_age;
        }

        public override void Claim(World world, PlayerProfileComponent profile)
        {
            base.Claim(world, profile);

            // Birthdate and gender are cleared in the background, so Claim returns at once.
            MoreAsync.FireAndForgetTask(GetStandardProfile(profile, profile.CancellationToken));


        }

        /// <summary>
        /// Links the passed token with the profile's own token, so either one cancels the lookup
        /// and the update. Cancellation is swallowed, and with no CRM nothing happens.
        /// </summary>
        private async Task GetStandardProfile(PlayerProfileComponent profile, CancellationToken ct)
        {
            using (CancellationTokenSource cts = CancellationTokenSource.CreateLinkedTokenSource(ct, profile.CancellationToken))
            {
                StorageService service = profile.Session.GetService<StorageService>();

                try
                {
                    if (profile.World.GetCRM() != null)
                    {
                        var ads = await profile.World.GetCRM().GetUserComponentAsync<AdsComponent>(profile.FedId, cts.Token);
                        // Checks again after the await so that a cancellation during the lookup
                        // stops before the write.
                        cts.Token.ThrowIfCancellationRequested();
                        if (ads != null)
                        {
                            await ads.SetBirthdateAndGender(null, null, cts.Token);
                        }
                    }

                }
                catch (OperationCanceledException) { }
            }
        }

    }
}
