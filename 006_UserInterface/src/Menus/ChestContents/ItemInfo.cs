/*
 * Fills in the card display for a chest item and animates its upgrade progress. ItemInfo colours
 * and localizes the rarity label, picks the type icon frame and shows the localized title.
 * ProgressAnim needs SetData before StartTally: SetData shows the owned count against the upgrade
 * cost, creates the timer and decides ReadyForUpgrade. StartTally then counts the new cards in
 * over Steps ticks, filling and tinting the bar, and calls the supplied action once the total is
 * reached.
 */
namespace UserInterface.Menus.ChestContents
{
	using DBMeta;
    using UserInterface.Core;
	using Strings;
	using System;
    using BridgeTypes;
	using Ixtarex.Aspects;
	using Ixtarex.Casper.Text;
	using Ixtarex.Casper.Utility;
	using Ixtarex.Engine;
	using Ixtarex.Engine.UI.Flash.Display;
	using Ixtarex.Engine.UI.Flash.Text;
	using SharedComponents.Localization;
	using SharedComponents.UserInterface.Text;

	public class ItemInfo : MovieClip
	{
		public MovieClip type;
		private LocalizedTextBox _itemRarity;
		private TextBox _itemName;

		public ItemInfo()
		{
			this._itemName = new TextBox((this.GetChildByName("itemName") as Textfield));
			this._itemRarity = new LocalizedTextBox((this.GetChildByName("itemRarity") as Textfield));
		}

		public void SetData(CardData data)
		{
			// Only common, rare and epic set a colour; any other rarity keeps whatever colour the
			// label already had.
			switch (data.gearItem.m_rarity)
			{
				case Rarity.common:
					this._itemRarity.Color = Registry.CommonColor;
					break;
				case Rarity.rare:
					this._itemRarity.Color = Registry.RareColor;
					break;
				case Rarity.epic:
					this._itemRarity.Color = Registry.EpicColor;
					break;
			}
			// The gear type's numeric value is used directly as the frame index of the type clip.
			this.type.GotoAndStop((int)data.gearItem.m_type);
			this._itemRarity.Text = CommonStrings.GetGearRarity(data.gearItem.m_rarity);
			this._itemName.Text = (string)new LocId(data.gearItem.m_title).GetLocalizedString();
		}
	}

	public class ProgressAnim : MovieClip
	{
		public const int Steps = 15;
		public Ixtarex.Engine.UI.Flash.Text.Textfield currentLevel;
		public Ixtarex.Engine.UI.Flash.Text.Textfield tally;
		public MovieClip progressBar;
		public MovieClip levelBacking;
        public bool ReadyForUpgrade { get; set; }
        private float _currentCount;
		private int _numberOfCards;
		private Timer _tallyTimer;
		private Action _completeAction;
		private CardData _card;

		public void SetData(CardData currentCard, int numberOfCards)
		{
			_card = currentCard;
			_numberOfCards = numberOfCards;

			// The count starts at the cards already owned; the incoming ones are added by the
			// tally.
			_currentCount = _card.quantity;

			currentLevel.Text = _card.level.ToString();
			tally.Text = (int)_currentCount + "/" + _card.upgradeCost.m_duplicates;
			SetProgressBar(_currentCount);
			_tallyTimer = new Timer(50);
			levelBacking.GotoAndStop((int)currentCard.gearItem.m_rarity);

			// Ready when owned plus new cards meet the duplicate cost and that cost is positive; 8
			// owned, 5 new and a cost of 10 give 13 ≥ 10, so true. A cost of zero never counts as
			// ready.
			if (_card.quantity + numberOfCards >= _card.upgradeCost.m_duplicates && _card.upgradeCost.m_duplicates > 0)
			{
				ReadyForUpgrade = true;
			}
			else
			{
				ReadyForUpgrade = false;
			}
		}

		/// <summary>
		/// The timer is created in SetData, so SetData must run first.
		/// </summary>
		public void StartTally(Action CompleteAction)
		{
			_completeAction = CompleteAction;

			_tallyTimer.Tick += AddToTally;
			_tallyTimer.Start();
		}

		/// <summary>
		/// Jumps straight to the final count and stops the timer without calling the completion
		/// action.
		/// </summary>
		public void FinishAdding()
		{
			_currentCount = _card.quantity + _numberOfCards;
			tally.Text = (int)_currentCount + "/" + _card.upgradeCost.m_duplicates;
			SetProgressBar(_currentCount);
			_tallyTimer.Tick -= AddToTally;
			_tallyTimer.Stop();
		}

		private void AddToTally(Object sender, EventArgs e)
		{
			// Adds a fifteenth of the new cards per tick; 8 owned and 5 new climb by about 0.33
			// per tick to 13, and the text shows the truncated integer.
			_currentCount += _numberOfCards / (float)Steps;
			tally.Text = (int)_currentCount + "/" + _card.upgradeCost.m_duplicates;
			SetProgressBar(_currentCount);

			// With no new cards the first tick already meets this and completes at once.
			if (_currentCount >= _card.quantity + _numberOfCards)
			{
				_tallyTimer.Tick -= AddToTally;
				_tallyTimer.Stop();
				_completeAction();
			}
		}

		private void SetProgressBar(float amount)
		{
			float percent = amount;
			// Fraction of the upgrade cost; at 1 or more the bar is held at full width and given
			// the other tint.
			percent = amount / _card.upgradeCost.m_duplicates;
			if (percent >= 1f)
			{
				progressBar.ScaleX = 1f;
				ColorFilters.SetTint(progressBar, 655107, 1f);
			}
			else
			{
				progressBar.ScaleX = percent;
				ColorFilters.SetTint(progressBar, 16777186, 1f);
			}
		}
	}
}
