/*
 * Plays the chest-reward summary. Start stores the cards and their counts, shows the coin total
 * and plays a sound, then moves the cards one at a time into summaryCardList. Each AddNextCard
 * tweens cardAnim toward the next slot while sliding the list left by the same offset.
 * AddCardToList runs when that tween completes, adds the real item, and either chains the next
 * card or plays the end sound and "summary_anim_start". _cardCount is the shared index for both
 * steps, and _cardData and _numberOfCardsList must line up by index.
 */
using BridgeTypes;
using Ixtarex.Casper.Animation;
using Ixtarex.Engine;
using Ixtarex.Aspects;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Events;
using SharedComponents.Localization;
using SharedComponents.UserInterface.Text;
using System;
using System.Collections.Generic;
using UserInterface.Shared.Menus;
using Ixtarex.Casper.Text;
using SharedComponents.UserInterface.Utils;

namespace UserInterface.Menus.ChestContents
{
    public class Summary : MovieClip
    {
        public ConfirmationButton btnCollect;
        public CoinsSummary coinsSummary;
        public SummaryCardList summaryCardList;
        public CardFront cardAnim;
        [SharedComponents.Aspects.ComponentIdAccess(SharedComponents.Aspects.TextComponentIds.CommonTextId)]
        public LocalizedTextBox Title;

        private int _cardCount;
        private List<CardData> _cardData;
        private List<int> _numberOfCardsList;
        private MainBridgeComponent _bridge;

        public Summary()
        {
            Title = new LocalizedTextBox(GetChildByName("txtSummary") as Ixtarex.Engine.UI.Flash.Text.Textfield);
        }

        public void Start(List<CardData> cardData, List<int> numberOfCardsList, int CurrentSoftCurrency, MainBridgeComponent bridge)
        {
            cardAnim.InitPos = new Ixtarex.Engine.Vector2(0, 0);  //reset if cards are already added
            this._cardData = cardData;
            this._numberOfCardsList = numberOfCardsList;
            _cardCount = 0;

            Visible = true;
            _bridge = bridge;
            _bridge.PlaySound(AudioTypes.SoundEffectStrings[AudioTypes.SoundEffects.UI_WHOOSH_CHEST_REWARD]);
            coinsSummary.Amount.Text = Strings.GlobalStrings.FormatNumber(CurrentSoftCurrency);
            // A null or empty card list skips the card animation and goes straight to the summary
            // animation.
            if (cardData?.Count > 0)
            {
                AddNextCard();  
            }
            else
            {
                cardAnim.Visible = false;
                GotoAndPlay("summary_anim_start");
            }
        }

        public void SetLanguage()
        {
            coinsSummary.Title.Text = LocalizationExtension.GetLocalizedString(Strings.Menus.ResourcesTitle);
            Title.Text = LocalizationExtension.GetLocalizedString(Strings.Menus.SummaryTitle);
            btnCollect.Label.Text = LocalizationExtension.GetLocalizedString(Strings.Menus.CollectButton);
        }

        public void ResetPosition()
        {
            // Leaves cardAnim visible but transparent; AddNextCard tweens its alpha back to 1.
            cardAnim.Visible = true;
            cardAnim.ResetPosition();
            cardAnim.Alpha = 0;
        }

        private void AddNextCard()
        {
            cardAnim.ResetPosition(); 
            cardAnim.SetData(_cardData[_cardCount], _numberOfCardsList[_cardCount]);
            // cardAnim moves right by half a card slot per card while the list moves left by the
            // same amount. With CardSpace 200 and the third card (_cardCount 2), cardAnim goes to
            // X 200 and the list to -200.
            Tween.To(cardAnim, 500, new Tween.Args
            {
                ScaleX = summaryCardList.ScaleX,
                ScaleY = summaryCardList.ScaleY,
                Y = summaryCardList.Y,
                Alpha = 1,
                X = this.summaryCardList.CardSpace / 2 * this._cardCount,
                OnComplete = AddCardToList,
                Ease = Ixtarex.Casper.Animation.Easing.Quad.EaseIn
            });
            Tween.To(summaryCardList, 500, new Tween.Args
            {
                X = -(this.summaryCardList.CardSpace / 2 * this._cardCount),
                Ease = Ixtarex.Casper.Animation.Easing.Linear.EaseNone
            });
        }

        private void AddCardToList(Tween tween, object param)
        {
            // The item is added before the index advances, so the index always names the card
            // whose tween just finished.
            summaryCardList.AddNewItem(_cardData[_cardCount], _numberOfCardsList[_cardCount]);
            _cardCount++;
            if (_cardCount < _cardData.Count)
            {
                AddNextCard();
            }
            else
            {
                _bridge.PlaySound(AudioTypes.SoundEffectStrings[AudioTypes.SoundEffects.UI_WHOOSH_CHEST_REWARD_END]);
                cardAnim.Visible = false;
                GotoAndPlay("summary_anim_start");
            }
        }
    }
}
