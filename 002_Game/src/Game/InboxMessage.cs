/*
 * Builds the inbox entries shown to the player from two sources: server messages, which may be
 * gifts carrying rewards, and news feed items. Gift messages become reward items through
 * RewardHelper, some profiles get paid currency added, and the message text key is chosen by how
 * many rewards result. Expiration comes from the message data, a default window, or no expiration
 * at all for gifts. Ids starting with "PINNED" produce pinned entries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Game;
using Ixtarex.OnlinePlatform;
using System.Globalization;
using Ixtarex.Util;
using Ixtarex.Engine.Localization;
using static Ixtarex.OnlinePlatform.Messaging;

namespace Game
{
    public class InboxMessage
    {
        public string Id { get; set; }
        public string Title { get; set; }
        public string Message { get; set; }
        public string From { get; set; }
        public string AssetName { get; set; }
        public string RedirectLink { get; set; }
        public string YoutubeLink { get; set; }

        /// <summary>
        /// Claimable only when the flag allows it and at least one reward exists, so setting true
        /// on an empty reward list still reads false.
        /// </summary>
        public bool IsClaimable { get { return claimable && Rewards != null && Rewards.Count > 0; } set { claimable = value; } }

        private bool claimable = true;

        public InboxMessageType Type { get; set; } = InboxMessageType.Undefined;
        public bool IsGift { get; set; } = false;
        public string[] MessageArgs { get; set; } = new string[0];
        public string[] FromArgs { get; set; } = new string[0];
        public string[] TitleArgs { get; set; } = new string[0];

        public DateTime CreationDate { get; set; }
        public DateTime ExpirationDate { get; set; }

        public List<RewardItem> Rewards { get; set; }

        public bool IsRead { get; set; } = false;
        public bool Pinned { get; set; } = false;

        public InboxMessage()
        {
            Rewards = new List<RewardItem>();
        }

        public InboxMessage(string id)
        {
            Id = id;
            Rewards = new List<RewardItem>();

            // The pinned check sees the raw id, so news feed items are checked before their
            // "newsfeed_" prefix is added.
            if (id.StartsWith("PINNED"))
            {
                Pinned = true;
            }
        }

        public InboxMessage(MessageData data, PlayerProfileComponent profile) : this(data.Id)
        {
            Message = data.Message;
            CreationDate = data.CreationDate;
            IsGift = data.IsGift;

            if (IsGift)
            {
                var giftData = data as GiftData;
                From = "crm.CustomerCare";
            }

            // A missing or empty expirationDate falls back to InboxComponent.ExpirationDays from
            // now in UTC; a present value is parsed as ISO 8601 text.
            string expDate = data.AdditionalData["expirationDate"]?.ToString();
            if (!string.IsNullOrEmpty(expDate))
            {
                ExpirationDate = DateTimeUtil.FromISO8601(expDate);
            }
            else
            {
                ExpirationDate = DateTime.UtcNow.AddDays(InboxComponent.ExpirationDays);
            }

            Title = data.AdditionalData["title"]?.ToString();

            // Gifts are set up after the title is read, so SetGift's gift title can replace it,
            // and every gift gets NoExpirationDate whatever expirationDate said.
            if (IsGift)
            {
                SetGift(data, profile);
                ExpirationDate = InboxComponent.NoExpirationDate;
            }
        }

        public InboxMessage(NewsFeedItem item, DateTime expirationDate) : this(item.Id)
        {
            // The base constructor keeps item.Id for the pinned check, and the id is then prefixed
            // so news feed entries stay apart from message ids.
            Id = "newsfeed_" + item.Id;
            CreationDate = item.CreationDate;
            ExpirationDate = expirationDate;
            From = "crm.NewsfeedTxt";

            BuildWithNewsFeed(item);
        }

        public void BuildWithNewsFeed(NewsFeedItem item)
        {
            Title = item.Title;
            Message = item.Body;
            Type = InboxMessageType.NewsFeed;
            AssetName = item.AssetName;
            YoutubeLink = item.YouTubeLink;
            RedirectLink = item.RedirectLink;
        }

        /// <summary>
        /// Rebuilds Rewards from each gift. A null profile or null gift list returns early, leaving
        /// the title, message and rewards that the constructor set.
        /// </summary>
        private void SetGift(MessageData data, PlayerProfileComponent profile)
        {
            var giftData = data as GiftData;

            if( profile == null || giftData?.Gifts == null )
            {
                return;
            }

            Title = "crm.GiftTitle";
            Rewards = new List<RewardItem>();

            foreach( var gift in giftData.Gifts )
            {
                string id = gift.Item;
                int quantity = gift.Quantity;
                int qtyPaid = 0;
                int qtyFree = gift.Quantity;

                // For IsBeltelio profiles, currency gifts get quantityPaid added: a gift of 100
                // with quantityPaid 20 yields a 120 reward, 20 paid and 100 free. The value is
                // parsed as an invariant-culture integer, and int.Parse throws on anything else.
                if (profile.IsBeltelio && data.AdditionalData["quantityPaid"] != null && id?.Contains("Currency") == true)
                {
                    qtyPaid = int.Parse(data.AdditionalData["quantityPaid"].ToString(), CultureInfo.InvariantCulture);
                    quantity = quantity + qtyPaid;
                }

                RewardItem.TrackingSource source;
                // Without a gift type the reward is tracked as a CRM reward; otherwise it is
                // tracked as free cash tagged "giftType|messageId".
                if (string.IsNullOrEmpty(giftData.GiftType))
                {
                    source = GameTrackingComponent.IncomeSource.CRM_REWARD;
                }
                else
                {
                    source = new RewardItem.TrackingSource { From = GameTrackingComponent.IncomeSource.FREE_CASH, Data = $"{giftData.GiftType}|{data.Id}" };
                }

                var reward = RewardHelper.CreateRewardItem(id, quantity, source);

                // Gifts that RewardHelper returns null for are dropped without notice.
                if (reward != null)
                {
                    if (profile.IsBeltelio && qtyPaid > 0)
                    {
                        CurrencySpendingResult action = new CurrencySpendingResult(id);
                        action.QuantityFree = qtyFree;
                        action.QuantityPaid = qtyPaid;
                    }

                    Rewards.Add(reward);
                }
            }

            // Only when the server sent no text: exactly one reward gets the specific-gift key
            // with the reward's name as its argument, and any other count gets the generic
            // description key.
            if (string.IsNullOrEmpty(data.Message))
            {
                if (Rewards != null && Rewards.Count == 1)
                {
                    Message = "crm.GiftSpecific";
                    // If naming the reward throws, the specific key is kept with no arguments.
                    try
                    {
                        string rewardName = Rewards[0].GetName(profile.World, profile);
                        MessageArgs = new string[] { rewardName };
                    }
                    catch (Exception)
                    { 
                    }
                }
                else
                {
                    Message = "crm.GiftDesc";
                }
            }
            else
            {
                Message = data.Message;
            }
        }
    }
}
