/*
 * Runs the chest-opening sequence: once pushed with chest data, it opens the chest and then asks
 * the bridge for the chest's contents. It plays one rarity animation per card, a level-up sequence
 * for any card that needs an upgrade, a coin count-up, and finally a summary whose collect button
 * pops the menu. Bridge and child-animation events drive the flow; Show subscribes them and Hide
 * removes them. _currentStep records which stage a tap should hurry along. _itemCount indexes
 * _cards and _numberOfCards in parallel, and upgrades repeat a comparison, upgrade and level-up
 * round trip while the card still holds enough duplicates.
 */
using System.Collections.Generic;
using Ixtarex.Casper.Navigation;
using Ixtarex.Casper.Utility;
using Ixtarex.Engine.UI.Flash.Display;
using SharedComponents.UserInterface;
using SharedComponents.UserInterface.Utils;

namespace UserInterface.Menus.ChestContents
{
    public class ChestContentsMenu : Menu
    {
        /// <summary>
        /// The constructor reads these child panels directly, so they are already set when its body
        /// runs.
        /// </summary>
        public CommonAnim common;
        public RareAnim rare;
        public EpicAnim epic;
        public Coins coins;
        public Summary summary;
        public LevelUp levelUp;
        public UserInterface.Shared.Menus.MenuBackground background;

        private MainBridgeComponent _bridge;
        /// <summary>
        /// Set by Init from the push parameter; OpenChest reads its index and RequestChestInfo
        /// reads its id.
        /// </summary>
        private BridgeTypes.ChestData _chestData;
        private List<BridgeTypes.CardData> _cards;
        /// <summary>
        /// Copy counts for each card, matched to _cards by index and passed to the card animation
        /// and to the first level-up panel.
        /// </summary>
        private List<int> _numberOfCards;
        /// <summary>
        /// Read by OnTouchTap to decide which animation a tap finishes early; taps in Start or End
        /// do nothing.
        /// </summary>
        private Step _currentStep;
        /// <summary>
        /// Filled by SetCurrencies and handed to the coin animation as its starting amount.
        /// </summary>
        private int _softCurrencyAmount;
        private int _numberOfCoins;
        private int _itemCount;
        /// <summary>
        /// The rarity animation for the card at _itemCount; it stays set after the item stage
        /// because the level-up handlers keep reading its Data.
        /// </summary>
        private BaseAnim _currentAnim;
        /// <summary>
        /// True for a card's first upgrade comparison, so SetComparison also passes the chest's
        /// copy count; LevelUpComplete clears it for repeat upgrades of the same card.
        /// </summary>
        private bool firstCheck = true;
        /// <summary>
        /// The card as returned by the upgrade; UpdateCard copies it into _currentAnim.Data.
        /// </summary>
        private BridgeTypes.CardData _upgradedData;
        public BridgeTypes.CardDetails CurrentDetails { get; private set; }
        public BridgeTypes.CardDetails UpgradedDetails { get; private set; }
        public bool AnimationComplete { get; private set; }

        private enum Step
        {
            Start,
            Items,
            LevelUp,
            Coins,
            End,
        }

        public ChestContentsMenu()
        {
            // OnPush is pointed at Init so the parameter given when this menu is pushed becomes
            // _chestData.
            levelUp.Visible = false;
            common.AddStops();
            rare.AddStops();
            epic.AddStops();
            coins.AddStops();
            summary.AddStops();
            HideAllAnimations();
            background.Visible = false;
            OnPush = Init;
        }

        public override void SetLanguage()
        {
            rare.SetLanguage();
            common.SetLanguage();
            epic.SetLanguage();
            coins.SetLanguage();
            summary.SetLanguage();
        }

        /// <summary>
        /// The 1000 timer fires OpenChest and the later 3000 timer fires RequestChestInfo. Contents
        /// are only requested then, so _currentStep stays Start until the bridge answers. The intro
        /// animations and home state are skipped when arriving from ChestInfoMenu.
        /// </summary>
        protected internal override void Show(System.Type previousMenu = null)
        {
            _bridge = this.GetBridge<MainBridgeComponent>();
            summary.btnCollect.TouchTap += OnCollectTap;
            TouchTap += OnTouchTap;
            if (previousMenu != typeof(ChestInfo.ChestInfoMenu))
            {
                _bridge.RequestMoneyBotAnim(BridgeTypes.MoneyBotAnimation.TextEntry);
                _bridge.RequestCharacterAnim(BridgeTypes.CharacterAnimation.Start);
                _bridge.SetHomeState(BridgeTypes.HomeState.OpenChest);
            }
            _bridge.PlaySound(AudioTypes.SoundEffectStrings[AudioTypes.SoundEffects.ChestbuttonOpenapply]);
            ProgressTimer.Start(1000, OpenChest);
            _bridge.ChestContentsProvided += ChestContentsProvided;
            _bridge.CurrenciesProvided += SetCurrencies;
            _bridge.RequestCurrencies();
            levelUp.LevelUpComplete += LevelUpComplete;
            levelUp.CardUpdateRequested += UpdateCard;
            coins.AnimationComplete += CoinsAnimationComplete;
            _bridge.CardComparisonProvided += SetComparison;
            _bridge.CardUpgradeProvided += OnCardUpgradeProvided;
            Visible = true;
            // Reset on each showing so state from an earlier opening does not carry over.
            firstCheck = true;
            _currentStep = Step.Start;
            ProgressTimer.Start(3000, RequestChestInfo);
        }

        /// <summary>
        /// Removes each of the handlers Show added, so showing the menu again does not attach them
        /// twice.
        /// </summary>
        protected internal override void Hide(System.Type nextMenu = null)
        {
            summary.btnCollect.TouchTap -= OnCollectTap;
            TouchTap -= OnTouchTap;
            _bridge.RequestMoneyBotAnim(BridgeTypes.MoneyBotAnimation.Idle);
            _bridge.ChestContentsProvided -= ChestContentsProvided;
            _bridge.CurrenciesProvided -= SetCurrencies;
            _bridge.PlaySound(AudioTypes.SoundEffectStrings[AudioTypes.SoundEffects.ButtonGeneric]);
            _bridge.CardUpgradeProvided -= OnCardUpgradeProvided;
            _bridge.CardComparisonProvided -= SetComparison;
            levelUp.LevelUpComplete -= LevelUpComplete;
            levelUp.CardUpdateRequested -= UpdateCard;
            coins.AnimationComplete -= CoinsAnimationComplete;
            base.Hide(nextMenu);
        }

        protected override void Resize(float width, float height, float widthDifference, float heightDifference)
        {
            Align(levelUp, HorizontalAlignment.Center, VerticalAlignment.Center);
            Align(common, HorizontalAlignment.Center, VerticalAlignment.Center);
            Align(epic, HorizontalAlignment.Center, VerticalAlignment.Center);
            Align(rare, HorizontalAlignment.Center, VerticalAlignment.Center);
            Align(coins, HorizontalAlignment.Center, VerticalAlignment.Center);
            Align(summary, HorizontalAlignment.Center, VerticalAlignment.Center);
            Align(background, HorizontalAlignment.Center, VerticalAlignment.Center);
            // The level-up background is stretched to the screen width, and its ScaleY copies
            // ScaleX to keep its proportions; if the width doubles its scale, the height doubles
            // too.
            background.Resize(width, height);
            levelUp.background.Width = width;
            levelUp.background.ScaleY = levelUp.background.ScaleX;
        }

        /// <summary>
        /// Marks the menu as shown, reveals the background and asks for the chest's contents; the
        /// answer arrives in ChestContentsProvided.
        /// </summary>
        private void RequestChestInfo(ProgressTimer timer, object param)
        {
            TriggerShown();
            background.Visible = true;
            _bridge.RequestChestContents(_chestData.id);
        }

        private void OpenChest(ProgressTimer timer, object param)
        {
            _bridge.PlaySound(AudioTypes.SoundEffects.ChestOpening);
            _bridge.RequestChestAnim(_chestData.index, BridgeTypes.ChestAnimation.Open);
        }

        /// <summary>
        /// Expects _itemCount &lt; _cards.Count. CardAnimFinished unsubscribes itself, so each
        /// card's animation holds one completion handler at a time.
        /// </summary>
        private void CheckNextCardType()
        {

            switch (_cards[_itemCount].gearItem.m_rarity)
            {
                case DBMeta.Rarity.Common:
                    _currentAnim = common;
                    _bridge.ChangeAudioState(AudioTypes.States.Rarity, AudioTypes.RarityState.Common.ToString());
                    break;
                case DBMeta.Rarity.Rare:
                    _currentAnim = rare;
                    _bridge.ChangeAudioState(AudioTypes.States.Rarity, AudioTypes.RarityState.Rare.ToString());
                    break;
                case DBMeta.Rarity.Epic:
                    _currentAnim = epic;
                    _bridge.ChangeAudioState(AudioTypes.States.Rarity, AudioTypes.RarityState.Epic.ToString());
                    break;
            }
            // Hides the previous card's panel before the next one starts.
            HideAllAnimations();
            _currentAnim.AnimationComplete += CardAnimFinished;
            _currentAnim.Start(_cards[_itemCount], _numberOfCards[_itemCount], _bridge);
        }

        private void ChestContentsProvided(List<BridgeTypes.CardData> list, List<int> numberOfCards,
            int numberOfCoins)
        {
            _cards = list;
            _numberOfCoins = numberOfCoins;
            _numberOfCards = numberOfCards;
            _itemCount = 0;
            // An empty card list skips straight to the coin count, and the summary later gets the
            // empty list.
            if (list.Count > 0)
            {
                _currentStep = Step.Items;
                CheckNextCardType();
            }
            else
            {
                _currentStep = Step.Coins;
                coins.Start(_numberOfCoins, _softCurrencyAmount, _bridge);
            }
        }

        private void SetCurrencies(int hardCurrencyAmount, int softCurrencyAmount, int combatCurrencyAmount,
            int sponsorCurrencyAmount)
        {
            _softCurrencyAmount = softCurrencyAmount;
        }

        private void OnTouchTap(object sender, TouchEventArgs touchEvent)
        {
            switch (_currentStep)
            {
                case Step.Items:
                    if (!_currentAnim.AnimComplete)
                    {
                        _currentAnim.FinishAnimationEarly();
                    }
                    break;
                // During level-up every tap finishes the panel early, with no completion check.
                case Step.LevelUp:
                    levelUp.FinishAnimationEarly();
                    break;
                case Step.Coins:
                    if (!coins.AnimComplete)
                    {
                        coins.FinishAdding();
                    }
                    break;
            }
        }

        private void CoinsAnimationComplete()
        {
            _currentStep = Step.End;
            coins.Visible = false;
            // The summary receives the whole card and copy lists plus the coin total.
            summary.Start(_cards, _numberOfCards, _numberOfCoins, _bridge);
        }

        private void CardAnimFinished()
        {
            _currentAnim.AnimationComplete -= CardAnimFinished;
            HideAllAnimations();
            // The current card is shown again after everything else is hidden, so it stays on
            // screen while a level-up is prepared.
            _currentAnim.Visible = true;
            if (_currentAnim.UpgradeRequired)
            {
                firstCheck = true;
                _currentStep = Step.LevelUp;
                // Compares the card's current level with the next one; the bridge answers in
                // SetComparison, which then asks for the actual upgrade.
                _bridge?.RequestCardComparison(_currentAnim.Data.id, _currentAnim.Data.level, _currentAnim.Data.id,
                    _currentAnim.Data.level + 1);
            }
            else
            {
                // For example, with three cards, finishing the third sets _itemCount to 3 and the
                // coin stage starts.
                _itemCount++;
                _currentAnim.Remove();
                _currentAnim.Visible = false;
                if (_itemCount < _cards.Count)
                {
                    _currentStep = Step.Items;
                    CheckNextCardType();
                }
                else
                {
                    _currentStep = Step.Coins;
                    coins.Start(_numberOfCoins, _softCurrencyAmount, _bridge);
                }
            }
        }

        private void LevelUpComplete()
        {
            _bridge.PlaySound(AudioTypes.SoundEffectStrings[AudioTypes.SoundEffects.CommonLevelup2]);
            levelUp.Hide();
            // A card with no upgradeCost counts as needing 0 duplicates and never repeats. Data
            // holds the upgraded card once UpdateCard has run. For example, quantity 12 against 10
            // required starts another upgrade round, while quantity 4 moves on to the next card.
            var dupsRequired = _currentAnim.Data.upgradeCost?.m_duplicates ?? 0;
            if (dupsRequired > 0 && _currentAnim.Data.quantity >= dupsRequired)
            {
                firstCheck = false;
                _bridge?.RequestCardComparison(_currentAnim.Data.id, _currentAnim.Data.level, _currentAnim.Data.id,
                    _currentAnim.Data.level + 1);
            }
            else
            {
                _itemCount++;
                if (_itemCount < _cards.Count)
                {
                    _currentStep = Step.Items;
                    CheckNextCardType();
                }
                else
                {
                    // The card panel is hidden here only for the last card; otherwise
                    // CheckNextCardType hides it.
                    _currentAnim.Visible = false;
                    _currentStep = Step.Coins;
                    coins.Start(_numberOfCoins, _softCurrencyAmount, _bridge);
                }
            }
        }

        private void Init(object param = null)
        {
            // A push without a parameter keeps the previous _chestData.
            if (param != null)
            {
                _chestData = (BridgeTypes.ChestData) param;
            }
        }

        private void OnCollectTap(object sender, TouchEventArgs e)
        {
            // Stops the tap from travelling further before the menu is popped.
            e.StopImmediatePropaggation();
            MenuStack.Pop();
            _bridge.PlaySound(AudioTypes.SoundEffectStrings[AudioTypes.SoundEffects.ButtonGenericSignature]);
        }

        private void HideAllAnimations()
        {
            common.Visible = false;
            rare.Visible = false;
            epic.Visible = false;
            coins.Visible = false;
            summary.Visible = false;
        }

        private void OnCardUpgradeProvided(BridgeTypes.CardData? cardData)
        {
            // A null result leaves the level-up panel hidden.
            if (cardData != null)
            {
                _currentAnim.HideForLevelUp();
                _upgradedData = cardData.Value;
                levelUp.Visible = true;
                levelUp.Show();
                _bridge.PlaySound(AudioTypes.SoundEffectStrings[AudioTypes.SoundEffects.KeyaquisitionProc]);
            }
        }

        private void SetComparison(BridgeTypes.CardDetails firstCardDetails, BridgeTypes.CardDetails secondCardDetails)
        {
            CurrentDetails = firstCardDetails;
            UpgradedDetails = secondCardDetails;
            // Only the first comparison for a card includes the copy count that came from the
            // chest.
            if (firstCheck)
            {
                levelUp.SetData(_currentAnim.Data, CurrentDetails, UpgradedDetails, _numberOfCards[_itemCount]);
            }
            else
            {
                levelUp.SetData(_currentAnim.Data, CurrentDetails, UpgradedDetails);
            }

            // Requests the upgrade after the panel has its data; the result comes back through
            // OnCardUpgradeProvided.
            _bridge.UpgradeCard(_currentAnim.Data.id);
        }

        /// <summary>
        /// Raised by the level-up panel. It shows the upgraded card's level and progress toward the
        /// next upgrade, then swaps in the upgraded data that LevelUpComplete checks.
        /// </summary>
        private void UpdateCard()
        {
            _bridge.PlaySound(AudioTypes.SoundEffectStrings[AudioTypes.SoundEffects.AtkZacUpgrade]);
            levelUp.SetLevelProgress(_upgradedData.level, _upgradedData.quantity,
                _upgradedData.upgradeCost?.m_duplicates ?? 0);
            _currentAnim.Data = _upgradedData;
        }
    }
}
