/*
 * Carries chest, gear card, gift and character customisation traffic between the home menus and
 * the game code that owns the player's profile. Most exchanges are Request/Provide pairs: the
 * menu's call raises an event for the game side, and the game side's reply raises the event the
 * menus listen to. Commands such as equip, upgrade or unlock have no return value, and any result
 * comes back through a later Provide or Confirm call. RequestPlayerName is the only direct query;
 * it returns null when nothing has subscribed.
 */
using System;
using System.Collections.Generic;
using Ixtarex.Engine;

namespace UserInterface
{
    /// <summary>
    /// The home bridge's chests, gear cards, gifts and character customisation: the menus ask, the profile's game
    /// component answers.
    /// </summary>
    public partial class MainBridgeComponent
    {
        #region Chests
        public event Action ChestsRequested;
        public event Action<List<ChestData>> ChestsProvided;
        public event Action<string> ChestInfoRequested;
        public event Action<ChestInfoData> ChestInfoProvided;
        public event Action<string> ChestContentsRequested;
        /// <summary>
        /// The cards, the per-card counts and the coin total reach handlers exactly as given; the
        /// bridge does not check that the two lists match.
        /// </summary>
        public event Action<List<CardData>, List<int>, int> ChestContentsProvided;
        public event Action<string> StartUnlockingChestRequested;
        public event Action<string> InstantlyUnlockChestRequested;
        /// <summary>
        /// Unlike the other chest events, this one carries no chest id.
        /// </summary>
        public event Action ChestUnlockConfirmed;
        public event Action<string> ChestDeliveryConfirmed;
        /// <summary>
        /// Passes an int index together with a placement type, unchanged, to whoever shows reward
        /// chests.
        /// </summary>
        public event Action<int, DBMeta.BattlePlacementType> RewardChestTypeProvided;

        public void RequestChests() => ChestsRequested?.Invoke();

        public void ProvideChests(List<ChestData> chests) => ChestsProvided?.Invoke(chests);

        public void RequestChestInfo(string chestId) => ChestInfoRequested?.Invoke(chestId);

        public void ProvideChestInfo(ChestInfoData chestInfo) => ChestInfoProvided?.Invoke(chestInfo);

        public void RequestChestContents(string chestId) => ChestContentsRequested?.Invoke(chestId);

        public void ProvideChestContents(List<CardData> cards, List<int> numberOfCards, int coins) => ChestContentsProvided?.Invoke(cards, numberOfCards, coins);

        public void StartUnlockingChest(string chestId) => StartUnlockingChestRequested?.Invoke(chestId);

        public void InstantlyUnlockChest(string chestId) => InstantlyUnlockChestRequested?.Invoke(chestId);

        /// <summary>The game allowed the unlock that the chest info screen asked for.</summary>
        public void ConfirmChestUnlock() => ChestUnlockConfirmed?.Invoke();

        /// <summary>A delivered chest reached its slot.</summary>
        public void ConfirmChestDelivery(string chestId) => ChestDeliveryConfirmed?.Invoke(chestId);

        public void ProvideRewardChestType(int index, DBMeta.BattlePlacementType type) => RewardChestTypeProvided?.Invoke(index, type);
        #endregion

        #region Gear cards
        public event Action InventoryCardsRequested;
        /// <summary>
        /// Arguments are the inventory cards, the equipped cards and the league, in
        /// ProvideInventoryCards' order.
        /// </summary>
        public event Action<List<CardData>, List<CardData>, int> InventoryCardsProvided;
        public event Action<DBMeta.GearItem.ID, int> CardDetailsRequested;
        public event Action<CardDetails> CardDetailsProvided;
        /// <summary>
        /// Two id-and-level pairs, first then second. The reply through CardComparisonProvided
        /// keeps the same order.
        /// </summary>
        public event Action<DBMeta.GearItem.ID, int, DBMeta.GearItem.ID, int> CardComparisonRequested;
        public event Action<CardDetails, CardDetails> CardComparisonProvided;
        /// <summary>
        /// The first id is the card to equip and the second is the card it replaces.
        /// </summary>
        public event Action<DBMeta.GearItem.ID, DBMeta.GearItem.ID> EquipCardRequested;
        public event Action<DBMeta.GearItem.ID> UpgradeCardRequested;
        /// <summary>
        /// Nullable, so that ProvideCardUpgrade can report a refused upgrade with null.
        /// </summary>
        public event Action<CardData?> CardUpgradeProvided;

        public void RequestInventoryCards() => InventoryCardsRequested?.Invoke();

        public void ProvideInventoryCards(List<CardData> inventoryCards, List<CardData> equipmentCards, int league) => InventoryCardsProvided?.Invoke(inventoryCards, equipmentCards, league);

        public void RequestCardDetails(DBMeta.GearItem.ID cardId, int cardLevel) => CardDetailsRequested?.Invoke(cardId, cardLevel);

        public void ProvideCardDetails(CardDetails details) => CardDetailsProvided?.Invoke(details);

        public void RequestCardComparison(DBMeta.GearItem.ID firstCardId, int firstCardLevel, DBMeta.GearItem.ID secondCardId, int secondCardLevel) => CardComparisonRequested?.Invoke(firstCardId, firstCardLevel, secondCardId, secondCardLevel);

        public void ProvideCardComparison(CardDetails first, CardDetails second) => CardComparisonProvided?.Invoke(first, second);

        public void EquipCard(DBMeta.GearItem.ID cardId, DBMeta.GearItem.ID replacedCardId) => EquipCardRequested?.Invoke(cardId, replacedCardId);

        public void UpgradeCard(DBMeta.GearItem.ID cardId) => UpgradeCardRequested?.Invoke(cardId);

        /// <summary>The upgraded card, or null when the upgrade was refused.</summary>
        public void ProvideCardUpgrade(CardData? card) => CardUpgradeProvided?.Invoke(card);
        #endregion

        #region Gifts
        public event Action GiftsRequested;
        /// <summary>
        /// Arguments are two body-part gifts, a weapon card and the current gift index, as
        /// ProvideGifts passes them.
        /// </summary>
        public event Action<DBGame.BodyPart, DBGame.BodyPart, CardData, int> GiftsProvided;

        public void RequestGifts() => GiftsRequested?.Invoke();

        public void ProvideGifts(DBGame.BodyPart firstGift, DBGame.BodyPart secondGift, CardData weapon, int currentGiftIndex) => GiftsProvided?.Invoke(firstGift, secondGift, weapon, currentGiftIndex);
        #endregion

        #region Character customisation
        public event Action<DBGame.BodyPartTypes> BodyPartsDataRequested;
        /// <summary>
        /// Arguments are gender, skin tone, the cards for the requested part type, and the index of
        /// the equipped card within that list.
        /// </summary>
        public event Action<DBGame.BodyPartGenders, DBGame.SkinTone, List<BodyPartCard>, int> BodyPartsDataProvided;
        public event Action<string> SetBodyPartRequested;
        /// <summary>
        /// Both the menus and the game raise this event. A handler that itself calls SetGender, or
        /// SetSkinTone for the next event, raises the same event again and runs once more.
        /// </summary>
        public event Action<DBGame.BodyPartGenders> SetGenderRequested;
        public event Action<DBGame.SkinTone> SetSkinToneRequested;
        public event Action SaveCharacterCustomisationRequested;
        /// <summary>
        /// RequestPlayerName returns the last subscriber's answer when several handlers are
        /// attached.
        /// </summary>
        public event Func<string> PlayerNameRequested;
        public event Action<string> SetPlayerNameRequested;
        public event Action ClosedCharacterMenuRequested;
        /// <summary>
        /// The bridge forwards drag begin, move and end independently and does not enforce their
        /// order; move carries a Vector2 delta.
        /// </summary>
        public event Action DragCharacterBeginRequested;
        public event Action<Vector2> DragCharacterMoveRequested;
        public event Action DragCharacterEndRequested;

        public void RequestBodyPartsData(DBGame.BodyPartTypes bodyPartType) => BodyPartsDataRequested?.Invoke(bodyPartType);

        public void ProvideBodyPartsData(DBGame.BodyPartGenders gender, DBGame.SkinTone skinTone, List<BodyPartCard> cards, int equippedIndex) => BodyPartsDataProvided?.Invoke(gender, skinTone, cards, equippedIndex);

        public void SetBodyPart(string id) => SetBodyPartRequested?.Invoke(id);

        /// <summary>Sent by the menu when the player picks one, and by the game when it loads the profile's.</summary>
        public void SetGender(DBGame.BodyPartGenders gender) => SetGenderRequested?.Invoke(gender);

        /// <summary>Sent by the menu when the player picks one, and by the game when it loads the profile's.</summary>
        public void SetSkinTone(DBGame.SkinTone skinTone) => SetSkinToneRequested?.Invoke(skinTone);

        public void SaveCharacterCustomisation() => SaveCharacterCustomisationRequested?.Invoke();

        /// <summary>Null when no game component answers or the player has no name yet.</summary>
        public string RequestPlayerName() => PlayerNameRequested?.Invoke();

        public void SetPlayerName(string name) => SetPlayerNameRequested?.Invoke(name);

        public void ClosedCharacterMenu() => ClosedCharacterMenuRequested?.Invoke();

        public void DragCharacterBegin() => DragCharacterBeginRequested?.Invoke();

        public void DragCharacterMove(Vector2 delta) => DragCharacterMoveRequested?.Invoke(delta);

        public void DragCharacterEnd() => DragCharacterEndRequested?.Invoke();
        #endregion
    }
}
