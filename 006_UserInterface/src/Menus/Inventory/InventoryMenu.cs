/*
 * Shows the gear cards and passes the player's choices to the main bridge, which answers through
 * events. Show subscribes to the bridge and the buttons, clears the selection, signals the gear
 * checkpoint and asks for cards; Hide removes each of those subscriptions. Each card list the
 * bridge sends rebuilds both rows and brings back the earlier selection by card id. Equip asks for
 * the cards again at once, while upgrade waits for the bridge's upgrade answer. Select is the only
 * place that sets the button states.
 */
using System;
using System.Collections.Generic;
using Ixtarex.Casper.Navigation;
using Ixtarex.Engine.UI.Flash.Display;
using SharedComponents.Localization;
using SharedComponents.UserInterface;
using UserInterface.Shared.Gear;
using UserInterface.Shared.Menus;
using static Ixtarex.Engine.InputManager;

namespace UserInterface.Menus.Inventory
{
	/// <summary>
	/// The player's gear: the equipped cards in one row, the collection in another, as the game
	/// provides them. A tapped card is selected; equip swaps a collection card with the equipped card
	/// of its type, upgrade asks the game to level the selected card up, and both then show the
	/// cards again.
	/// </summary>
	public class InventoryMenu : Menu
	{
		/// <summary>
		/// Gap left between neighbouring cards in a row.
		/// </summary>
		private const float CardSpacing = 10f;

		public PageTitle pageTitle;
		public BackButton btnBack;
		public MovieClip equipped;
		public MovieClip collection;
		public LabeledButton btnEquip;
		public LabeledButton btnUpgrade;

		private readonly List<CardButton> _equippedCards = new List<CardButton>();
		private readonly List<CardButton> _collectionCards = new List<CardButton>();

		/// <summary>
		/// Set in Show and used in Hide, so Show must run before Hide.
		/// </summary>
		private MainBridgeComponent _bridge;
		/// <summary>
		/// The one selected card, or null; only Select changes it, so the button states always
		/// match it.
		/// </summary>
		private CardButton _selected;

		public override void SetLanguage()
		{
			pageTitle.Text = Strings.Menus.InventoryMenuTitle.GetLocalizedString();
			btnEquip.Label = Strings.Menus.InventoryNominatedGear.GetLocalizedString();
			btnUpgrade.Label = Strings.Menus.InventoryStatUpgrade.GetLocalizedString();
		}

		protected override void Resize(float width, float height, float widthDifference, float heightDifference)
		{
			Align(pageTitle, HorizontalAlignment.Left, VerticalAlignment.Top, 0, 0, true);
			Align(btnBack, HorizontalAlignment.Left, VerticalAlignment.Top, 0, 0, true);
			Align(btnEquip, HorizontalAlignment.Right, VerticalAlignment.Bottom, 0, 0, true);
			Align(btnUpgrade, HorizontalAlignment.Right, VerticalAlignment.Bottom, 0, 0, true);
		}

		protected internal override void Show(Type previousMenu = null)
		{
			// Each subscription here is undone one for one in Hide, so showing the menu twice
			// without hiding it in between would add every handler twice.
			_bridge = this.GetBridge<MainBridgeComponent>();
			_bridge.InventoryCardsProvided += OnInventoryCardsProvided;
			_bridge.CardUpgradeProvided += OnCardUpgradeProvided;
			_bridge.KeyPressed += OnKeyPressed;

			btnBack.TouchTap += OnBack;
			btnEquip.TouchTap += OnEquip;
			btnUpgrade.TouchTap += OnUpgrade;

			// Clears any selection left from an earlier showing, so both buttons are disabled
			// until a card is tapped.
			Select(null);
			_bridge.SignalCheckpointReached(Checkpoint.GearInspected);
			// The cards arrive later through OnInventoryCardsProvided; until then the rows keep
			// the buttons from any earlier showing.
			_bridge.RequestInventoryCards();

			base.Show(previousMenu);
		}

		protected internal override void Hide(Type nextMenu = null)
		{
			_bridge.InventoryCardsProvided -= OnInventoryCardsProvided;
			_bridge.CardUpgradeProvided -= OnCardUpgradeProvided;
			_bridge.KeyPressed -= OnKeyPressed;

			btnBack.TouchTap -= OnBack;
			btnEquip.TouchTap -= OnEquip;
			btnUpgrade.TouchTap -= OnUpgrade;

			base.Hide(nextMenu);
		}

		private void OnInventoryCardsProvided(List<CardData> inventoryCards, List<CardData> equipmentCards, int league)
		{
			// The id is read before Select(null) drops the selection and the old buttons are
			// removed, so the id is all that carries the choice across the rebuild.
			var selectedId = _selected?.Data.id;
			Select(null);
			// Both rows are rebuilt before anything is selected again, because Select's equip
			// check reads _collectionCards.
			SetCards(collection, _collectionCards, inventoryCards, league);
			SetCards(equipped, _equippedCards, equipmentCards, league);

			// The card selected before stays selected when it is still shown.
			foreach (var card in _collectionCards)
				if (selectedId.HasValue && card.Data.id.Equals(selectedId.Value))
					Select(card);
			// If a card id shows up in both rows, the equipped copy ends up selected, since this
			// loop runs last.
			foreach (var card in _equippedCards)
				if (selectedId.HasValue && card.Data.id.Equals(selectedId.Value))
					Select(card);
		}

		private void SetCards(DisplayObjectContainer row, List<CardButton> cards, List<CardData> data, int league)
		{
			// Old buttons lose their tap handler and leave the row, so no button left over from
			// before can still select.
			foreach (var card in cards)
			{
				card.TouchTap -= OnCardTap;
				row.RemoveChild(card);
			}
			cards.Clear();

			// Cards are laid out left to right: with widths of 100 and a spacing of 10, they sit
			// at x 0, 110 and 220.
			float x = 0;
			foreach (var cardData in data)
			{
				var card = new CardButton();
				card.SetData(cardData, league);
				card.X = x;
				card.TouchTap += OnCardTap;
				row.AddChild(card);
				cards.Add(card);
				x += card.Width + CardSpacing;
			}
		}

		private void Select(CardButton card)
		{
			// The old card is unmarked first, so at most one card ever shows as selected.
			if (_selected != null)
				_selected.Selected = false;
			_selected = card;
			if (_selected != null)
				_selected.Selected = true;

			// Upgrade needs a selected card that is unlocked.
			btnUpgrade.Enabled = _selected != null && _selected.Unlocked;
			// Equip needs an unlocked card from the collection row plus an equipped card of the
			// same gear type to swap with, so a card already in the equipped row never enables it.
			btnEquip.Enabled = _selected != null && _selected.Unlocked && _collectionCards.Contains(_selected) && EquippedOfType(_selected) != null;
		}

		/// <summary>
		/// The equipped card of the same gear type as card, or null.
		/// </summary>
		private CardButton EquippedOfType(CardButton card)
		{
			// Find gives null when no equipped card has that type, and the first match when
			// several do.
			return _equippedCards.Find(c => c.Data.gearItem.m_type == card.Data.gearItem.m_type);
		}

		private void OnCardTap(object sender, TouchEventArgs e)
		{
			Select((CardButton)sender);
		}

		private void OnEquip(object sender, TouchEventArgs e)
		{
			// Checking Enabled applies Select's swap rules again, which ensures EquippedOfType
			// below does not return null.
			if (_selected == null || !btnEquip.Enabled)
				return;

			// The selected collection card's id goes first and the replaced card's id second; the
			// cards are then asked for again right away so the swap shows.
			_bridge.EquipCard(_selected.Data.id, EquippedOfType(_selected).Data.id);
			_bridge.RequestInventoryCards();
		}

		private void OnUpgrade(object sender, TouchEventArgs e)
		{
			if (_selected == null || !btnUpgrade.Enabled)
				return;

			// The rows are not refreshed here; they are rebuilt only when the bridge answers in
			// OnCardUpgradeProvided.
			_bridge.UpgradeCard(_selected.Data.id);
		}

		private void OnCardUpgradeProvided(CardData? cardData)
		{
			// A null answer leaves the rows and the selection as they are; any card answer fetches
			// all the cards again.
			if (cardData.HasValue)
				_bridge.RequestInventoryCards();
		}

		/// <summary>
		/// The defaults let the key handler call this without a tap event.
		/// </summary>
		private void OnBack(object sender = null, TouchEventArgs e = null)
		{
			MenuStack.Pop();
		}

		private void OnKeyPressed(Key key)
		{
			// Back is ignored while the menu takes no input or a bridge popup is open, so the key
			// never pops the menu out from under a popup.
			if (key == Key.Back && MouseEnabled && !_bridge.IsAnyPopupShown())
			{
				OnBack();
			}
		}
	}
}
