/*
 * Groups the reward-related parts of the profile. It holds remote notifications that push bundle
 * and crate contents to the client, and helpers that build per-player crate seeds. It also has
 * handlers for IAP purchases, Google redeem codes, ad rewards and CRM give_object actions. Those
 * handlers are subscribed in the main profile file during Init and removed in OnStop. Rewards are
 * turned into RewardItems through RewardHelper or ClaimRewardOfType.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Ixtarex;
using Ixtarex.Engine;
using Ixtarex.Util;
using Ixtarex.OnlinePlatform;
using static Ixtarex.OnlinePlatform.Messaging;
using SharedComponents;
using Game.Base;
using UserInterface;
using Ixtarex.Logs;
using Ixtarex.VSSFramework;
using TableLoader = Ixtarex.Engine.TableLoader;

namespace Game
{
    public partial class PlayerProfileComponent
    {
        #region Rewards

        #region Notifications
        /// <summary>
        /// Relay only: when the remote context asks for it, the source, crate id and both reward
        /// lists are forwarded. Otherwise nothing runs locally.
        /// </summary>
        [Remote(RemoteAttribute.Permission.Server, RemoteAttribute.Permission.Client, true)]
        public void NotifyBundleReceived(RewardItem.TrackingSource source, string crateId, List<RewardItem> crateRewards, List<RewardItem> additionalRewards)
        {
            RemoteCallContext remote = this.RemoteCall(true, "NotifyBundleReceived");
            if (remote.ShouldInvoke)
            {
                remote.Invoke(source, crateId, crateRewards, additionalRewards);
            }
        }

        /// <summary>
        /// Same relay pattern as NotifyBundleReceived, carrying a single crate's item list.
        /// </summary>
        [Remote(RemoteAttribute.Permission.Server, RemoteAttribute.Permission.Client, true)]
        public void NotifyCrateReceived(string crateId, RewardItem.TrackingSource source, List<RewardItem> items)
        {
            RemoteCallContext remote = this.RemoteCall(true, "NotifyCrateReceived");
            if (remote.ShouldInvoke)
            {
                remote.Invoke(crateId, source, items);
            }
        }
        #endregion

        #region Crates Tracking
        /// <summary>
        /// Builds a composite key. For example, source "daily" and item "box" give "daily#box".
        /// </summary>
        private string GetStringId(string source, string item)
        {
            return source + "#" + item;
        }

        /// <summary>
        /// Seeds are tied to the player by hashing FedId followed by the composite key. The same
        /// player, source and item always give the same seed.
        /// </summary>
        private int GetDefaultSeed(string source, string item)
        {
            return HashSum.FromObject((string)FedId + GetStringId(source, item)).Value;
        }

        #endregion

        #region Debug
        /// <summary>
        /// Reads the first row of the "CratesAds" table from the per-user database. First() throws
        /// if the table has no rows.
        /// </summary>
        private SkipTimerInfos GetSkipTimerInfos()
        {
            return GetDatabase().GetTable<SkipTimerInfosTable>("CratesAds").First();
        }



        private List<RewardItem> ClaimRewardOfType(string name, int quantity, RewardItem.TrackingSource source, String message = null, bool force = false, bool isBundle = false, CurrencySpendingResult spendResult = null)
        {
            RewardItem reward = RewardHelper.CreateRewardItem(name, quantity, source);
            return null;
        }

        /// <summary>
        /// Relay for showing an error on the client. The title, message and cancel flag are
        /// forwarded unchanged.
        /// </summary>
        [Remote(RemoteAttribute.Permission.Any, RemoteAttribute.Permission.Client, true)]
        private void ShowClientError(String title, String msg, bool isCancelable = true)
        {
            RemoteCallContext remote = this.RemoteCall(true, "ShowClientError");
            if (remote.ShouldInvoke)
            {
                remote.Invoke(title, msg, isCancelable);
            }
        }
        #endregion

        #region reward events
        private void SecuredMessage_MessageReceived(object sender, IEnumerable<MessageData> e)
        {
            foreach (var giftMessage in e.Where(x => x.IsGift).Cast<GiftData>())
            {
            }
        }

        /// <summary>
        /// Cleared in OnStop so no subscriber outlives the component.
        /// </summary>
        private event Action<Dictionary<string, object>> bundleRewardsPopupHandler = null;


        /// <summary>
        /// Each entry in the redeemed diff becomes its own inbox message on the profile found by
        /// FedId. Each message carries one reward, has no expiry and uses localized title and text.
        /// </summary>
        private void IapStore_GoogleRedeemCodeClaimed(object sender, IapStoreComponent.GoogleRedeemCodeArgs extraData)
        {
            PlayerProfileComponent profile = PlayerProfileSceneExtension.GetProfileComponent(World, FedId);

            InboxMessage inboxEntry = new InboxMessage();
            RewardItem reward = null;

            foreach (var item in extraData.Diff)
            {
                reward = RewardHelper.CreateRewardItem(item.Key, item.Value, GameTrackingComponent.IncomeSource.IAP_BUNDLE);

                // CreationDate uses local time here, while coupon messages use UtcNow.
                inboxEntry.CreationDate = DateTime.Now;

                inboxEntry.ExpirationDate = InboxComponent.NoExpirationDate;     //until manually redeemed by player
                inboxEntry.Rewards = new List<RewardItem>() { reward };
                inboxEntry.From = string.Empty;
                inboxEntry.Title = World.GetLocalization().FormatString((LocId)"crm.GoogleInboxTitle");
                inboxEntry.Message = World.GetLocalization().FormatString((LocId)"crm.GoogleInboxMsg");

                // AddMessage inserts at the front and bumps NewInboxMessages once per diff entry.
                profile.AddMessage(inboxEntry);

                //clean cached data
                reward = null;
                inboxEntry = null;
                // A new InboxMessage is created so the next entry does not overwrite the one just
                // added to the inbox.
                inboxEntry = new InboxMessage();
            }
        }

        /// <summary>
        /// Claims every currency in the purchase diff as an IAP bundle, then sends one bundle
        /// notification for the whole purchase.
        /// </summary>
        private void IapStore_PurchaseCompleted(object sender, IapStoreComponent.PurchaseCompletedArgs e)
        {
            String crateId = null;
            List<RewardItem> crateRewards = null;

            List<RewardItem> additionalRewards = new List<RewardItem>();

            foreach (var item in e.Diff)
            {
                int currencyToAdd = item.Value;

                // Each entry gets a fresh spending result with an empty id, passed through to
                // ClaimRewardOfType.
                var spendResult = new CurrencySpendingResult(string.Empty, true);

                List<RewardItem> ret = ClaimRewardOfType(item.Key, currencyToAdd, GameTrackingComponent.IncomeSource.IAP_BUNDLE, null, true, true, spendResult);

                // Only non-null claim results are collected into the notification.
                if (ret != null)
                {
                    additionalRewards.AddRange(ret);
                }
            }


            // crateId and crateRewards stay null, so the client receives only the additional
            // rewards list.
            NotifyBundleReceived(GameTrackingComponent.IncomeSource.IAP_BUNDLE, crateId, crateRewards, additionalRewards);
        }
        /// <summary>
        /// Ads from the hardcoded list are tracked as FREE_REWARD. Every other ad source is tracked
        /// as FREE_CASH.
        /// </summary>
        private void Ads_RewardReceived(object sender, AdsComponent.RewardReceivedArgs e)
        {
            foreach (var item in e.Diff)
            {
                ClaimRewardOfType(item.Key, item.Value, e.Source == AdsComponent.RewardSource.HARDCODE_LIST ? GameTrackingComponent.IncomeSource.FREE_REWARD : GameTrackingComponent.IncomeSource.FREE_CASH);
            }
        }

        #endregion
        #region CrmRewards
        private void CrmComponent_OnPointCutActionTriggered(object sender, CRMComponent.PointcutActionTriggeredArgs args)
        {
            CRMComponent crm = sender as CRMComponent;
            PlayerProfileComponent profile = PlayerProfileSceneExtension.GetProfileComponent(World, crm.FedId);

            // Only pointcut actions of type "give_object" grant items. The item id and quantity
            // come straight from the action.
            foreach (var action in args.Actions.Where(x => x.Action.Type == "give_object"))
            {
                String id = action.Action.Item;
                ClaimRewardOfType(id, action.Action.Quantity, GameTrackingComponent.IncomeSource.CRM_REWARD);
            }
        }
        #endregion

        #region SkipTimer
        /// <summary>
        /// Row type of the "CratesAds" table read by GetSkipTimerInfos.
        /// </summary>
        private class SkipTimerInfos
        {
            public int TimeSkipped { get; set; }
        }

        /// <summary>
        /// Exists so the table loader can map the "CratesAds" sheet onto SkipTimerInfos rows.
        /// </summary>
        private class SkipTimerInfosTable : TableLoader.GenericListTable<SkipTimerInfos>
        {
        }
        #endregion
        #endregion
    }
}
