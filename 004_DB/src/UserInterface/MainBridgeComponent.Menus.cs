using System;

namespace UserInterface
{
    /// <summary>
    /// What the baseball menus (MenuPlus) listen to on the main bridge: quest, reward, save and offer notices the
    /// native side sends. Fields, so that a menu attaches its handler once (MenuPlus.AddEventListenerOnce).
    /// </summary>
    public partial class MainBridgeComponent
    {
        public EventHandler PromptPaused;
        public EventHandler UpdateQuests;
        public EventHandler UpdateQuestsProgress;
        public EventHandler UpdateRewardsData;
        public EventHandler UpdateRewardsProgress;
        public EventHandler UpdateQuestData;
        public EventHandler UpdateQuestProgress;
        public EventHandler UpdateQuestInfo;
        public EventHandler UpdateQuestReward;
        public EventHandler onSaveGame;
        public EventHandler onRestoreGame;
        public EventHandler onConsumePurchase;
        public EventHandler onConsume;
        public EventHandler onFreemiumRequest;
        public EventHandler onAdvertisingId;
        public EventHandler onAdvertisingIdError;
        public EventHandler onHRPlayerReady;
        public EventHandler onLogoutFromPopup;
        public EventHandler onManualLowPowerOffer;

        /// <summary>Drops the popups asked for and not yet shown: this bridge keeps none (it relays each request at once).</summary>
        public void ClearPopUpStack()
        {
        }
    }
}
