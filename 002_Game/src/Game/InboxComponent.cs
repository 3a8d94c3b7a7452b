/*
 * Keeps each player's inbox in step with gifts from the messaging service, news feed items and
 * pointcut gifts from CRM components, and ad rewards, and lets the local player read, delete and
 * claim those messages and fetch message images. Server-side handlers hooked to CRM load and
 * unload events add, update or remove InboxMessage entries on the player profile. Client-facing
 * Native methods start fire-and-forget tasks that call Remote request methods; each request method
 * either forwards itself and returns the remote result, or runs the change on the profile it
 * resolves from the request source. Images come from zipped assets that are downloaded once,
 * extracted into the cache and remembered by zip name.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Ixtarex.Engine;
using Ixtarex.Util;
using System.Threading.Tasks;
using static Ixtarex.OnlinePlatform.Messaging;
using Ixtarex.OnlinePlatform;
using Ixtarex.Util.Text;

namespace Game
{
    [Component("Game Specific/MetaGame/Inbox")]
    [KeepInHeadlessMode()]
    public class InboxComponent : PropertyTableComponent
    {
        #region Fields

        /// <summary>
        /// Lifetime of news feed messages: items created more than this many days ago are skipped,
        /// and new news feed messages expire this many days after they are added.
        /// </summary>
        public static int ExpirationDays { get; } = 30; // days
        /// <summary>
        /// Marks messages that never expire; GetObject reports IsExpirable as false when a
        /// message's expiration year equals this value's year.
        /// </summary>
        public static DateTime NoExpirationDate { get; } = DateTime.MaxValue;

        // Refresh UI
        private bool refreshUIActive = false;
        /// <summary>
        /// Stored when the listener is turned on and kept when it is turned off.
        /// </summary>
        private string refreshUICallback = null;
        private DateTime lastRefreshUIDone;

        // crm/ads
        List<CRMComponent> crms = new List<CRMComponent>();
        /// <summary>
        /// Holds the AdsComponent of the most recently registered CRM only; UnregisterCrm looks up
        /// each CRM's own AdsComponent instead of reading this field.
        /// </summary>
        AdsComponent ads;

        // images
        Dictionary<string, string> imagesByZipName = new Dictionary<string, string>();
        /// <summary>
        /// Zip names whose download is in progress, so a second request for the same zip returns
        /// early.
        /// </summary>
        List<string> downloadingZips = new List<string>();
        /// <summary>
        /// Candidate image paths inside an asset zip, tried in this order; the first one found is
        /// extracted.
        /// </summary>
        List<string> pathsToCheck = new List<string>() { "img/splashscreen_landscape.png", "img/splashscreen_landscape.jpg" };

        InboxSenderSpecsCollection senderSpecsCollection = null;
        /// <summary>
        /// Loaded from the component's table on first access and cached in the field afterwards.
        /// </summary>
        public InboxSenderSpecsCollection SenderSpecsCollection => (senderSpecsCollection) ?? (senderSpecsCollection = GetTable<InboxSenderSpecsCollection>(Table));
        
        #endregion

        #region Engine Callbacks
        /// <summary>
        /// The CRM load and unload handlers are registered only on the server, so CRM-driven inbox
        /// changes happen only there.
        /// </summary>
        public override void OnStart()
        {
            base.OnStart();

            if (this.World.IsServer())
            {
                World.AddHandler<CrmManager.CRMEventArgs>(CrmManager.CRMLoaded, OnCrmCreated);
                World.AddHandler<CrmManager.CRMEventArgs>(CrmManager.CRMUnloaded, OnCrmUnloaded);
            }
        }
        public override void OnStop()
        {
            base.OnStop();

            if (this.World.IsServer())
            {
                World.RemoveHandler<CrmManager.CRMEventArgs>(CrmManager.CRMLoaded, OnCrmCreated);
                World.RemoveHandler<CrmManager.CRMEventArgs>(CrmManager.CRMUnloaded, OnCrmUnloaded);

                // Iterates over a copy because UnregisterCrm removes each CRM from crms, and
                // changing the list inside a foreach over it would throw.
                crms.ToArray().ForEach(crm => UnregisterCrm(crm));
            }
        }
        #endregion

        #region MessageComponent

        /// <summary>
        /// Adds each received message to the sending session's profile, skipping any whose Id is
        /// already in the inbox, so a repeated delivery adds nothing. Gift messages are also
        /// registered on the profile for deletion. On the server, expired messages are then purged,
        /// and a synchronization is requested in all cases.
        /// </summary>
        public void InboxMessage_MessageReceived(object sender, IEnumerable<MessageData> messagesList)
        {
            MessagingTransport transport = sender as MessagingTransport;
            PlayerProfileComponent profile = World.GetProfileComponent(transport.Session.FedId);

            foreach (MessageData received in messagesList)
            {
                var itemRewards = GetInboxRewards(received);

                if (profile.InboxMessages.Any(x => x.Id == received.Id))
                {
                    continue;
                }

                InboxMessage createdMessage = new InboxMessage(received, profile);

                if (received.IsGift)
                {
                    profile.RegisterToDeleteMessage(received);
                }

                // Add new msg in the inbox of player profile
                profile.AddMessage(createdMessage);
            }

            // Check if some message are expired to remove it
            if (World.GetSynchronization().IsServer)
            {
                CheckExpirationDates(profile);
            }

            World.GetSynchronization().RequestSynchronization();
        }

        #endregion

        #region CRMS

        /// <summary>
        /// Rebuilds news feed messages from a CRM config: messages whose feed item is gone are
        /// removed first, then the remaining items are added or updated in order of creation date.
        /// Nothing happens off the server or when the profile, the arguments or the feed item list
        /// is null.
        /// </summary>
        public void OnCrmDataSet(object sender, CRMComponent.CrmDataSetArgs e)
        {
            // Only run on server.
            if (!World.GetSynchronization().IsServer)
            {
                return;
            }

            var crm = (CRMComponent)sender;
            var profile = World.GetProfileComponent(crm.FedId);

            if (profile == null || e == null || e.NewData.NewsFeed == null || e.NewData.NewsFeed.Items == null)
            {
                return;
            }

            RemoveExpiredNewsFeed(e.NewData.NewsFeed.Items, profile);

            foreach (NewsFeedItem nf in e.NewData.NewsFeed.Items.OrderBy(x => x.CreationDate))
            {
                UpdateNewsFeedItem(nf, profile);
            }
        }

        #endregion

        #region RefreshUI

        /// <summary>
        /// Runs RefreshUI on every constant update; RefreshUI itself decides whether to do any
        /// work.
        /// </summary>
        public override void OnConstantUpdate()
        {
            base.OnConstantUpdate();
            RefreshUI();
        }

        /// <summary>
        /// Toggle native messages.
        /// </summary>
        /// <param name="toggle">If true, will turn on the listener.</param>
        public void NativeToggleMessages(string callback, bool toggle)
        {
            // Turning the listener off only clears this flag; the stored callback stays as it was.
            refreshUIActive = toggle;

            if (toggle)
            { 
                refreshUICallback = callback;
                GetMessages(callback);
            }
        }

        #endregion

        #region Delete/CheckExpiration
        /// <summary>
        /// Remove expired messages
        /// </summary>
        public void CheckExpirationDates(PlayerProfileComponent profile)
        {
            // Walks backwards so that RemoveAt does not shift the indices of messages not yet
            // visited. Expiry is judged against UTC now here, while GetMessagesObject filters
            // against the profile's server time.
            for (int i = profile.InboxMessages.Count - 1; i >= 0; i--)
            {
                InboxMessage message = profile.InboxMessages[i];
                if (message.ExpirationDate < DateTime.UtcNow)
                {
                    profile.InboxMessages.RemoveAt(i);
                }
            }
        }

        #endregion

        #region Read/Delete Message
        /// <summary>
        /// Read the messages of a player with a specific id.
        /// </summary>
        /// <param name="messageId">The message id.</param>
        public void NativeReadMessage(string messageId)
        {
            // A message already marked read returns without a request. When the message is not in
            // the local inbox the read request is still sent, but no local flag is set.
            InboxMessage message = World.GetProfileComponent().GetMessage(messageId);

            if (message?.IsRead == true)
            {
                return;
            }

            // Mark the message as read.
            ReadMessage(messageId, World.LevelCancellationToken).FireAndForgetTask();

            if (message != null)
            {
                // The local flag is set right away, before the fire-and-forget read request
                // finishes.
                message.IsRead = true;
            }
        }

        /// <summary>
        /// Delete message by its Id
        /// </summary>
        public void NativeDeleteMessage(string callback, string messageId)
        {
            DeleteMessage(callback, messageId, World.LevelCancellationToken).FireAndForgetTask();
        }
        #endregion

        #region Claim Rewards
        /// <summary>
        /// Claim rewards via inbox by message id.
        /// </summary>
        public void NativeClaimInboxReward(string callback, string messageId)
        {
            // Runs as fire-and-forget; an exception thrown by ClaimRewardsForMessage, such as on
            // c_noReward, is not caught here.
            ClaimRewardsForMessage(callback, messageId, CancellationToken).FireAndForgetTask();
        }

        /// <summary>
        /// When ShouldInvoke is true the call is forwarded and the remote result is returned;
        /// otherwise the claim runs against the profile resolved from source. The default result is
        /// c_error and is returned unchanged when the profile or message is missing, the message is
        /// not claimable, it has no rewards, or any of its rewards is already claimed. On success
        /// every reward is copied into the result and claimed, then the message is made unclaimable
        /// and removed.
        /// </summary>
        [Remote(RemoteAttribute.Permission.Server, RemoteAttribute.Permission.Owner)]
        public async Task<RequestRewardsResult> ClaimRewardsForMessageRequest(string messageId, System.Threading.CancellationToken ct, RemoteSource source = null)
        {
            var context = this.RemoteRequest();
            if (context.ShouldInvoke)
            {
                return (RequestRewardsResult)await context.InvokeAsync(messageId, ct);
            }

            var result = new RequestRewardsResult(RequestResultEnum.c_error);

            var profile = World.GetProfileComponent(source);

            if (profile == null)
            {
                return result;
            }

            // retrieve message
            var message = profile.GetMessage(messageId);

            // check for messageId, rewards, claimable
            if (!(message != null && message.IsClaimable && message.Rewards != null) || message.Rewards.Any(x => x.Claimed))
            {
                return result;
            }

            foreach (var reward in message.Rewards)
            {
                result.Rewards.Add(reward);
                reward.Claim(this.World, profile);
            }

            message.IsClaimable = false;

            profile.RemoveMessage(messageId);

            result.Result = RequestResultEnum.c_noError;
            return result;
        }
        #endregion

        #region Inbox Object

        /// <summary>
        /// Builds the dictionary describing one message: title, message and sender are localized
        /// with their arguments, the creation date is formatted by ConvertDateToString, and the
        /// sender specs supply the color and gift image. ExpirationDate holds a TimeSpan, the time
        /// left relative to the profile's server time, not a date. A missing sender spec yields
        /// color FFFFFF and a null gift image.
        /// </summary>
        public Dictionary<string, object> GetObject(InboxMessage message, PlayerProfileComponent profile)
        {
            // If the sender is empty, use the "None" sender specs

            var specs = SenderSpecsCollection[string.IsNullOrEmpty(message.From) ? "None" : message.From];
            var loc = World.GetLocalization();
            string localizedMessage = loc.FormatString((LocId)message.Message, message.MessageArgs);
            string localizedFrom = loc.FormatString((LocId)message.From, message.FromArgs);
            string localizedTitle = loc.FormatString((LocId)message.Title, message.TitleArgs);
            string date = ConvertDateToString(message.CreationDate, profile);

            var obj = new Dictionary<string, object>
            {
                { "Id", message.Id },
                { "Title", localizedTitle },
                { "Message", localizedMessage },
                { "From", localizedFrom},
                { "IsClaimable", message.IsClaimable },
                { "IsRead", message.IsRead },
                { "Pinned", message.Pinned },
                { "CreationDate", date},
                { "Color", specs != null ? specs.Color : "FFFFFF" },
                { "GiftImage", specs?.GiftImage },
                { "ExpirationDate", message.ExpirationDate - profile.GetServerTime() },
                { "RewardsObjects", GenerateRewardsObjects(message, profile) },
                { "Img", message.AssetName },
                { "Link", message.RedirectLink },
                { "Youtube", message.YoutubeLink },
                { "IsNewsFeed", message.Type == InboxMessageType.NewsFeed },
                { "canDelete", CanDeleteMessage(message) },
                { "IsExpirable", message.ExpirationDate.Year != NoExpirationDate.Year },
            };
            return obj;
        }


        /// <summary>
        /// Returns an empty list when the message has no reward list, otherwise one entry per
        /// reward in reward order.
        /// </summary>
        public List<object> GenerateRewardsObjects(InboxMessage message, PlayerProfileComponent profile)
        {
            List<object> rewardsObjects = new List<object>();

            if (message.Rewards != null)
            {
                foreach (RewardItem reward in message.Rewards)
                {
                    rewardsObjects.Add(reward.GetObject(World, profile));
                }
            }

            return rewardsObjects;
        }

        /// <summary>
        /// Converts a date to a string if it's from today it displays the time if not it displays the month and day.
        /// </summary>
        /// <param name="date">The date that will be displayed.</param>
        public string ConvertDateToString(DateTime date, PlayerProfileComponent profile)
        {
            // Both checks must hold for the time format: less than one whole day elapsed, and the
            // same day of month as server time. For example, a message from 23:00 viewed at 01:00
            // the next day has two hours elapsed but a different day, so it shows month and day.
            DateTime shardTime = profile.GetServerTime();

            var timeElapsed = shardTime - date;

            DateTime currentTime = profile.GetLocalTime(date).ToLocalTime();

            if (timeElapsed.Days < 1 && date.Day == shardTime.Day)
            {
                // "t" and "m" are the short-time and month/day patterns; if localization is absent
                // the result is null.
                return World.GetLocalization()?.FormatDate(currentTime, "t");
            }

            return World.GetLocalization()?.FormatDate(currentTime, "m");
        }
        #endregion

        #region Unzip Assets

        public void NativeGetAsset(string callback, string zipName)
        {
            DownloadAsset(callback, zipName, CancellationToken).FireAndForgetTask();
        }
        #endregion

        #region CRMS
        /// <summary>
        /// Register CRM to CRM loaded hook and get all news feed during OnCrmCreated.
        /// </summary>
        void OnCrmCreated(IRoutedEventNode sender, CrmManager.CRMEventArgs e)
        {
            var crm = e.Crm;
            if (!crms.Contains(crm))
            {
                crms.Add(crm);
                crm.CrmDataSet += OnCrmDataSet;
                if (crm.CrmConfig != null)
                {
                    OnCrmDataSet(crm, new CRMComponent.CrmDataSetArgs(crm.CrmConfig, crm.CrmConfig));
                }

                ads = e.Crm.GetComponent<AdsComponent>();
                if (ads != null)
                {
                    ads.RewardReceived += Ads_RewardReceived;
                }

                crm.PointcutActionTriggered += CrmComponent_OnPointCutActionTriggered;
            }
        }

        /// <summary>
        /// Undoes every subscription made in OnCrmCreated; a CRM not in the list is ignored, so
        /// repeated calls are harmless.
        /// </summary>
        void UnregisterCrm(CRMComponent crm)
        {
            if (crms.Contains(crm))
            {
                crms.Remove(crm);
                crm.CrmDataSet -= OnCrmDataSet;

                var crmAds = crm.GetComponent<AdsComponent>();

                if (crmAds != null)
                {
                    crmAds.RewardReceived -= Ads_RewardReceived;
                }

                crm.PointcutActionTriggered -= CrmComponent_OnPointCutActionTriggered;
            }
        }

        /// <summary>
        /// Unregister CRM during OnCrmUnloaded.
        /// </summary>
        void OnCrmUnloaded(IRoutedEventNode sender, CrmManager.CRMEventArgs e)
        {
            UnregisterCrm(e.Crm);
        }

        /// <summary>
        /// Add or update the message of a news feed item.
        /// </summary>
        private void UpdateNewsFeedItem(NewsFeedItem nf, PlayerProfileComponent profile)
        {
            // Items older than ExpirationDays are neither added nor updated, though an existing
            // message for such an item stays in the inbox.
            if (nf.CreationDate.AddDays(ExpirationDays) < DateTime.UtcNow)
            {
                return;
            }

            // Inbox ids for news feed items carry the "newsfeed_" prefix, so a feed item with Id
            // "42" maps to message "newsfeed_42".
            InboxMessage message = profile.GetMessage(ToInboxIdFromNewsFeedId(nf.Id));

            if (message == null)
            {
                // Add new message
                message = new InboxMessage(nf, DateTime.UtcNow.AddDays(ExpirationDays));
                profile.AddMessage(message);
            }
            else
            {
                message.BuildWithNewsFeed(nf);
            }
        }

        /// <summary>
        /// Cleans news-feed messages that are not in the crm response.
        /// </summary>
        /// <param name="items">List of news-feeds, response of the crm</param>
        private void RemoveExpiredNewsFeed(List<NewsFeedItem> items, PlayerProfileComponent profile)
        {
            List<InboxMessage> expired = profile.InboxMessages.Where(x => x.Type == InboxMessageType.NewsFeed).ToList();
            List<string> newsRetrieved = items.Select(x => x.Id).ToList();

            foreach (InboxMessage message in expired)
            {
                if (!newsRetrieved.Contains(ToNewsFeedIdFromInboxId(message.Id)))
                {
                    profile.RemoveMessage(message.Id);
                }
            }
        }

        private string ToInboxIdFromNewsFeedId(string newsfeedId)
        {
            return "newsfeed_" + newsfeedId;
        }

        private string ToNewsFeedIdFromInboxId(string newsfeedId)
        {
            // "newfeed_" has 8 characters, plus one gives 9, the length of "newsfeed_", so
            // "newsfeed_42" yields "42". Ids shorter than 9 characters would make Substring throw.
            return newsfeedId.Substring("newfeed_".Length + 1);
        }
        #endregion

        #region RefreshUI
        /// <summary>
        /// Because the check uses the wall-clock second, every constant update that falls inside a
        /// matching second runs the rebuild, not just one.
        /// </summary>
        private void RefreshUI()
        {
            // Rebuild the messages while the second is a multiple of 10
            if (refreshUIActive && DateTime.Now.Second % 10 == 0)
            {
                lastRefreshUIDone = DateTime.Now;
                var profile = World.GetProfileComponent();
                var messagesObject = GetMessagesObject(profile);
            }
        }

        /// <summary>
        /// Get the messages object.
        /// </summary>
        private void GetMessages(string callback)
        {
            var profile = World.GetProfileComponent();
            var messagesObject = GetMessagesObject(profile);
        }

        /// <summary>
        /// Only messages expiring after the profile's server time are included. Pinned messages
        /// come first and all others follow, each group keeping inbox order; for example, pinned B
        /// followed by unpinned A and C gives B, A, C.
        /// </summary>
        private object GetMessagesObject(PlayerProfileComponent profile)
        {
            var messagesObject = new List<object>();
            var newsFeedMessages = new List<object>();

            IEnumerable<InboxMessage> tosend = profile.InboxMessages.Where(x => x.ExpirationDate > profile.GetServerTime());
            foreach (InboxMessage message in tosend)
            {
                if (message.Pinned)
                {
                    messagesObject.Add(GetObject(message, profile));
                }
                else
                {
                    newsFeedMessages.Add(GetObject(message, profile));
                }
            }

            messagesObject.AddRange(newsFeedMessages);
            return messagesObject;
        }
        #endregion

        #region privates Other

        /// <summary>
        /// Collects the gifts of a gift message. Returns an empty list for other messages.
        /// </summary>
        List<GiftData.Gift> GetInboxRewards(MessageData message)
        {
            var itemsSerializeString = new List<GiftData.Gift>();
            // Any message that is not GiftData yields an empty list; otherwise the gifts are
            // copied in their original order.
            if (!(message is GiftData gift))
            {
                return itemsSerializeString;
            }

            foreach (GiftData.Gift id in gift.Gifts)
            {
                itemsSerializeString.Add(id);
            }

            return itemsSerializeString;
        }

        /// <summary>
        /// News feed messages are the only kind that cannot be deleted; DeleteMessageRequest
        /// applies the same rule on the request side.
        /// </summary>
        bool CanDeleteMessage(InboxMessage message)
        {
            if (message.Type == InboxMessageType.NewsFeed)
            {
                return false;
            }
            return true;
        }

        #endregion

        #region Ads
        /// <summary>
        /// Creates one inbox message for each entry in the reward diff, using the entry's key and
        /// value as the reward item and amount. Each message gets a fresh GUID-based id, so rewards
        /// never collide, and never expires. The tracking source depends on whether the reward came
        /// through the CRM.
        /// </summary>
        private void Ads_RewardReceived(object sender, AdsComponent.RewardReceivedArgs e)
        {
            var ads = sender as AdsComponent;
            if (ads == null)
            {
                return;
            }

            var profile = World.GetProfileComponent(ads.FedId);
            var timeLimitedComponent = World.GetCRM()?.GetUserComponent<TimeLimitedEventsComponent>(ads.FedId);

            foreach (var change in e.Diff)
            {
                InboxMessage newMessage = new InboxMessage($"AdReward_{Guid.NewGuid().ToString()}");
                RewardItem.TrackingSource ts = new RewardItem.TrackingSource
                {
                    From = e.Source == AdsComponent.RewardSource.CRM ? GameTrackingComponent.IncomeSource.CRM_AD_REWARD : GameTrackingComponent.IncomeSource.AD_REWARD,
                    Data = null
                };
                RewardItem rewardItem = RewardHelper.CreateRewardItem(change.Key, change.Value, ts);
                newMessage.Rewards.Add(rewardItem);
                newMessage.CreationDate = DateTime.UtcNow;
                newMessage.Title = "crm.SurveyGiftTitle";
                newMessage.Message = "crm.SurveyGiftDesc";
                newMessage.From = "crm.FromGameTeam";
                newMessage.ExpirationDate = NoExpirationDate;

                profile.AddMessage(newMessage);
            }
        }
        #endregion
        #region PointCutAction

        /// <summary>
        /// Only actions of type "give_object" create messages; each gives the action's item and
        /// quantity as a CRM reward in a message that never expires.
        /// </summary>
        private void CrmComponent_OnPointCutActionTriggered(object sender, CRMComponent.PointcutActionTriggeredArgs args)
        {
            var crm = sender as CRMComponent;
            var profile = World.GetProfileComponent(crm.FedId);

            foreach (var action in args.Actions.Where(x => x.Action.Type == "give_object"))
            {
                string itemSource = action.Action.Item;

                InboxMessage newMessage = new InboxMessage(action.Action.Id);

                RewardItem.TrackingSource trackingSource = (RewardItem.TrackingSource)GameTrackingComponent.IncomeSource.CRM_REWARD;
                RewardItem rewardItem = RewardHelper.CreateRewardItem(itemSource, action.Action.Quantity, trackingSource);

                newMessage.Rewards.Add(rewardItem);

                newMessage.CreationDate = DateTime.UtcNow;
                newMessage.Title = "crm.GiftTitle";
                newMessage.Message = "crm.GiftDesc";
                newMessage.From = "crm.FromGameTeam";
                newMessage.ExpirationDate = NoExpirationDate;

                // Counts existing ids that contain the action id as a substring, then probes
                // suffixes upward from that count until the id is free. For example, with "a1" and
                // "a1_1" present, count is 2, so the new id becomes "a1_2", or "a1_3" if "a1_2" is
                // taken.
                int count = profile.InboxMessages.Count(x => x.Id != null && x.Id.Contains(newMessage.Id));
                if (count > 0)
                {
                    string baseId = newMessage.Id;
                    newMessage.Id = baseId + "_" + count;
                    while (profile.InboxMessages.Any(x => x.Id == newMessage.Id))
                    {
                        count++;
                        newMessage.Id = baseId + "_" + count;
                    }
                }

                profile.AddMessage(newMessage);
            }
        }
        #endregion

        #region Remotes

        /// <summary>
        /// Returns 1 on success and 0 when the message is not found. An empty or null id stands for
        /// a general read: the new-message counter resets and expired messages are purged instead
        /// of marking one message read.
        /// </summary>
        [Remote(RemoteAttribute.Permission.Server | RemoteAttribute.Permission.Owner, RemoteAttribute.Permission.Server | RemoteAttribute.Permission.Owner)]
        private async Task<int> ReadMessageRequest(string messageId, System.Threading.CancellationToken ct, RemoteSource source = null)
        {
            var request = this.RemoteRequest();
            if (request.ShouldInvoke)
            {
                return (int)await request.InvokeAsync(messageId, ct);
            }

            var profile = World.GetProfileComponent(source);

            if (string.IsNullOrEmpty (messageId))
            {
                profile.NewInboxMessages = 0;

                CheckExpirationDates(profile);
            }
            else
            {
                InboxMessage message = profile.GetMessage(messageId);
                if (message == null)
                {
                    return 0;
                }
                message.IsRead = true;
            }
            return 1;
        }

        private async Task<int> ReadMessage(string messageId, System.Threading.CancellationToken ct)
        {
            return await ReadMessageRequest(messageId, ct);
        }

        /// <summary>
        /// Returns 0 without any change when the message is missing or is a news feed message, and
        /// 1 after removing it.
        /// </summary>
        [Remote(RemoteAttribute.Permission.Server | RemoteAttribute.Permission.Owner, RemoteAttribute.Permission.Server | RemoteAttribute.Permission.Owner)]
        private async Task<int> DeleteMessageRequest(string messageId, System.Threading.CancellationToken ct, RemoteSource source = null)
        {
            var request = this.RemoteRequest();
            if (request.ShouldInvoke)
            {
                return (int)await request.InvokeAsync(messageId, ct);
            }

            var profile = World.GetProfileComponent(source);

            InboxMessage message = profile.GetMessage(messageId);
            if (message == null || message.Type == InboxMessageType.NewsFeed)
            {
                return 0;
            }

            profile.RemoveMessage(messageId);

            return 1;
        }

        private async Task<bool> DeleteMessage(string callback, string messageId, System.Threading.CancellationToken ct)
        {
            var profile = World.GetProfileComponent();
            var result = await DeleteMessageRequest(messageId, ct);

            return false;
        }

        /// <summary>
        /// Reads the message locally before sending the claim, because a successful claim removes
        /// it from the profile. A null result returns false, and a c_noReward result throws.
        /// </summary>
        private async Task<bool> ClaimRewardsForMessage(string callback, string messageId, System.Threading.CancellationToken ct)
        {
            var profile = World.GetProfileComponent();
            if (profile == null)
            {
                return false;
            }

            InboxMessage msg = profile.GetMessage(messageId);

            RequestRewardsResult result = await ClaimRewardsForMessageRequest(messageId, ct);
            // Stops here with an OperationCanceledException if the level's token was cancelled
            // while the request was pending.
            ct.ThrowIfCancellationRequested();

            if (result == null)
            {
                return false;
            }

            if (result.Result == RequestResultEnum.c_noError && msg != null)
            {
                var rewardsData = new List<object>();
                foreach(var r in msg.Rewards)
                {
                    rewardsData.Add(r.GetObject(World, profile));
                }
            }
            else if (result.Result == RequestResultEnum.c_noReward)
            {
                throw new Exception("No reward could be claimed.");
            }
            return true;
        }
        #endregion

        #region DownloadAssets

        /// <summary>
        /// Returns early for an empty name, a download already running, or a zip that already has
        /// an entry. The entry is created with a null path before downloading, so a zip whose
        /// download or extraction fails keeps its null entry and later calls for it return early
        /// too. Exceptions from the download and from extraction are swallowed.
        /// </summary>
        private async Task DownloadAsset(string callback, string zipName, System.Threading.CancellationToken ct)
        {
            if (string.IsNullOrEmpty(zipName))
            {
                return;
            }

            byte[] zipData = null;

            if (downloadingZips.Contains(zipName)) return;
            if (imagesByZipName.Keys.Contains(zipName)) return;

            imagesByZipName[zipName] = null;
            downloadingZips.Add(zipName);

            var profile = World.GetProfileComponent();
            var assets = profile.GetComponent<AssetsComponent>();

            try
            {
                zipData = await assets.GetAsset(zipName, this.World.GetAuthentication().Session, ct);
                if (ct.IsCancellationRequested)
                {
                    return;
                }
            }
            catch (Exception)
            {
            }

            downloadingZips.Remove(zipName);


            if (zipData != null)
            {
                try
                {
                    var zipFullPath = await UnzipImage(zipName, ct);
                    if (!string.IsNullOrEmpty(zipFullPath))
                    {
                        // The entry is filled only when one of the candidate images was extracted;
                        // otherwise it stays null.
                        imagesByZipName[zipName] = zipFullPath;
                    }
                }
                catch (Exception)
                {
                }
            }

        }

        /// <summary>
        /// Find an image in a zip and extract it
        /// </summary>
        /// <param name="zipPath">The path of the zip contsaining the image</param>
        /// <returns>The full path to the image data</returns>
        private async Task<string> UnzipImage(string zipPath, System.Threading.CancellationToken ct)
        {
            foreach (var path in pathsToCheck)
            {
                var success = await UnzipImage(zipPath, path, ct);
                if (ct.IsCancellationRequested)
                {
                    return null;
                }
                else if (success)
                {
                    var extension = path.Substring(path.LastIndexOf('.'));
                    return GlfStream.CachePath + "/" + zipPath + extension;
                }
            }

            return null;
        }

        /// <summary>
        /// Extract specific image from a asset package
        /// </summary>
        /// <param name="zipPath">The path of the zip file asset</param>
        /// <param name="assetPath">The path of the image asset</param>
        private async Task<bool> UnzipImage(string zipPath, string assetPath, System.Threading.CancellationToken ct)
        {
            bool success = true;
            // A failed push returns before the try block, so no pop happens for it; once inside
            // the try, the finally pops the zip on every path, including the early return for
            // empty data.
            var pathOk = CacheStream.PushZip(zipPath);
            if (!pathOk)
            {
                return false;
            }

            try
            {
                var imgData = AssetStream.ReadAllBytes(assetPath);

                if (imgData == null || imgData.Length == 0)
                {
                    return false;
                }

                // keep the file format of the image
                var extension = assetPath.Substring(assetPath.LastIndexOf('.'));

                using (var writeStream = CacheStream.OpenWrite(zipPath + extension))
                {
                    if (!writeStream.IsOpen)
                    {
                        // Thrown inside the try, so the catch turns it into a false result.
                        throw new Exception("Failed to open stream " + zipPath + extension);
                    }

                    await writeStream.WriteAsync(imgData, 0, imgData.Length);
                }
            }
            catch (Exception)
            {
                success = false;
            }
            finally
            {
                GlfStream.PopZip();
            }

            return success;
        }

        #endregion
    }
}
