/*
 * Lets battle code drive the HUD without holding a reference to it. Each public method raises its
 * matching event with the arguments unchanged, and whichever UI component has subscribed does the
 * work. Every raise goes through ?.Invoke, so a call made before any handler subscribes is dropped
 * without error. Handlers run synchronously on the caller's thread, in subscription order.
 */
using System;
using System.Collections.Generic;

namespace UserInterface
{
    /// <summary>The battle bridge's HUD elements, messages, sponsor items and match results.</summary>
    public partial class GameBridgeComponent
    {
        public event Action<HudElement, bool> SetVisibilityRequested;
        public event Action<HudElement, string, DBGame.AbilityAimType> SetActionButtonRequested;
        public event Action<HudElement, ActionButtonState, uint, uint> SetActionButtonStateRequested;
        public event Action<MessageData> AddFeedbackMessageRequested;
        public event Action<MessageData> AddCallToActionMessageRequested;
        public event Action<List<SponsorItemData>> SetSponsorItemsRequested;
        /// <summary>
        /// The nullable argument lets SelectSponsorItem pass null as well as an item.
        /// </summary>
        public event Action<SponsorItemData?> SelectSponsorItemRequested;
        public event Action<DBGame.SponsorItem.ID, float, float> UseSponsorItemRequested;
        /// <summary>
        /// Handlers get the arguments in ProvideMatchResultsInfo's order: results, the player's
        /// rank, match rewards, sponsor rewards, the chest, then whether the chest slots are full.
        /// </summary>
        public event Action<List<MatchResult>, int, List<MatchReward>, List<MatchReward>, DBMeta.RewardChest, bool> MatchResultsInfoProvided;

        public void SetVisibility(HudElement element, bool visible) => SetVisibilityRequested?.Invoke(element, visible);

        public void SetActionButton(HudElement element, string icon, DBGame.AbilityAimType aimType) => SetActionButtonRequested?.Invoke(element, icon, aimType);

        /// <summary>duration and start are milliseconds of a cooldown, charge or discharge.</summary>
        public void SetActionButtonState(HudElement element, ActionButtonState state, uint duration = 0, uint start = 0) => SetActionButtonStateRequested?.Invoke(element, state, duration, start);

        public void AddFeedbackMessage(MessageData messageData) => AddFeedbackMessageRequested?.Invoke(messageData);

        public void AddCallToActionMessage(MessageData messageData) => AddCallToActionMessageRequested?.Invoke(messageData);

        /// <summary>
        /// The list is passed by reference, so a handler that keeps it sees any later changes the
        /// caller makes.
        /// </summary>
        public void SetSponsorItems(List<SponsorItemData> items) => SetSponsorItemsRequested?.Invoke(items);

        public void SelectSponsorItem(SponsorItemData? item) => SelectSponsorItemRequested?.Invoke(item);

        /// <summary>x and y are where on screen the item is used.</summary>
        public void UseSponsorItem(DBGame.SponsorItem.ID itemId, float x, float y) => UseSponsorItemRequested?.Invoke(itemId, x, y);

        public void ProvideMatchResultsInfo(List<MatchResult> results, int playerRank, List<MatchReward> matchRewards, List<MatchReward> sponsorRewards, DBMeta.RewardChest chest, bool chestSlotsFull) => MatchResultsInfoProvided?.Invoke(results, playerRank, matchRewards, sponsorRewards, chest, chestSlotsFull);
    }
}
