/*
 * Drives the arena menus through a real menu stack on a test stage, with each test standing in for
 * the game: it subscribes to the bridge's request events and answers with the matching Provide
 * calls. xUnit builds a new instance for every fact, so each test gets its own stage, layer, stack
 * and bridge, and handlers from one test never reach another. A test pushes a menu, advances
 * frames, taps with _stage.Tap or presses keys through the bridge, then checks the menu's
 * children, the stack's top and the lists its handlers filled. Handlers are attached before the
 * push, because a menu asks the bridge for its data while it opens.
 */
using System.Collections.Generic;
using Ixtarex.Casper.Navigation;
using Ixtarex.Engine;
using Ixtarex.Engine.UI.Flash.Display;
using SharedComponents.UserInterface;
using UserInterface;
using UserInterface.BridgeTypes;
using UserInterface.Menus.About;
using UserInterface.Menus.Disclaimer;
using UserInterface.Menus.ChestContents;
using UserInterface.Menus.ChestInfo;
using UserInterface.Menus.DailyLogin;
using UserInterface.Menus.Inventory;
using UserInterface.Menus.Settings;
using UserInterface.Shared.Gear;
using UserInterface.Shared.Menus;
using System.Linq;
using Xunit;
using static Ixtarex.Engine.InputManager;

namespace Tests.UserInterface
{
    /// <summary>The arena menus on a menu stack, with the test in the game's place on the other side of the bridge.</summary>
    public class ArenaMenuTests : UiTest
    {
        private readonly Stage _stage;
        private readonly Sprite _layer;
        /// <summary>
        /// Starts empty, so a null Top after back means the pushed menu has fully left.
        /// </summary>
        private readonly MenuStack _stack = new MenuStack();
        private readonly MainBridgeComponent _bridge;

        public ArenaMenuTests()
        {
            // NewStage returns the stage and hands back the layer that every pushed menu is added
            // to.
            _stage = NewStage(out _layer);
            // The bridge is looked up from this stage, so events raised by menus on it reach the
            // handlers the tests attach here.
            _bridge = BridgeComponent.GetBridge<MainBridgeComponent>(_stage);
        }

        [Fact]
        public void DisclaimerLinksAskFirstAndBackIsRefused()
        {
            var popups = new List<object>();
            var links = new List<ExternalLinkType>();
            // Only the popup's data is kept; it is later checked to be a ConfirmationPopupData.
            _bridge.ShowPopupRequested += (type, data) => popups.Add(data);
            _bridge.ExternalLinkRequested += links.Add;
            var menu = Push<DisclaimerMenu>(_stack, _layer, frames: 120);

            // A link asks first; the accepted popup of that link opens it.
            var eula = menu.disclaimerAnim.panel.externalLinks.btnEULA;
            // Tapping the link must hit the button, yet it requests no link yet: it only raises
            // one popup.
            Assert.True(_stage.Tap(eula));
            // Single fails if the tap raised more than one popup; the owner being the tapped
            // button is how the later accept is tied back to that link.
            var data = Assert.IsType<ConfirmationPopupData>(Assert.Single(popups));
            Assert.Same(eula, data.owner);
            // Accepting through the bridge under the name "ConfirmationPopup" plays the player's
            // yes, and only then is EULA requested.
            _bridge.AcceptConfirmationPopup("ConfirmationPopup", data);
            Assert.Equal(new[] { ExternalLinkType.EULA }, links);

            // The back key is refused.
            _bridge.PressKey(Key.Back);
            // CannotGoBackShown counts how often the menu manager showed its refusal; one press
            // must give exactly one.
            Assert.Equal(1, GameApplication.Instance.GetSystem<MenuManager>().CannotGoBackShown);
        }

        /// <summary>
        /// Builds a card whose title is "Gear.Title" plus the name and whose icon is the name,
        /// passing id and level through. Card(2, "Shotgun", Weapon, 1) gives id 2 at level 1; a
        /// level of 0, as given to Mines, is what the inventory expects of a locked card.
        /// </summary>
        private static CardData Card(int id, string name, DBMeta.GearType type, int level)
        {
            var gear = new DBMeta.GearItem { m_name = name, m_type = type, m_title = "Gear.Title" + name, m_icon = name };
            return new CardData((DBMeta.GearItem.ID)id, gear, null, 0, level);
        }

        [Fact]
        public void InventoryEquipsAndUpgradesTheSelectedCard()
        {
            // The game's side: one card of each type equipped, the rest in the collection.
            var cards = new List<CardData> { Card(0, "Rifle", DBMeta.GearType.Weapon, 1), Card(1, "Shield", DBMeta.GearType.Tool, 1),
                Card(2, "Shotgun", DBMeta.GearType.Weapon, 1), Card(3, "Mines", DBMeta.GearType.Consumable, 0) };
            // Ids of the equipped cards. The equip handler swaps in place, so "equip 2 for 0"
            // turns { 0, 1 } into { 2, 1 }.
            var equipped = new List<int> { 0, 1 };
            var asked = new List<string>();
            // Every request is answered from the current lists: the collection is the cards not
            // equipped, the equipped row the rest, both in the order of cards. After the swap
            // above the equipped answer is Shield then Shotgun, the order expected after the
            // equip.
            _bridge.InventoryCardsRequested += () => _bridge.ProvideInventoryCards(
                cards.Where(c => !equipped.Contains((int)c.id)).ToList(), cards.Where(c => equipped.Contains((int)c.id)).ToList(), 1);
            _bridge.EquipCardRequested += (card, replaced) =>
            {
                asked.Add("equip " + card + " for " + replaced);
                // The replaced card must be in the list; otherwise IndexOf gives -1 and the
                // assignment throws.
                equipped[equipped.IndexOf((int)replaced)] = (int)card;
            };
            _bridge.UpgradeCardRequested += card =>
            {
                asked.Add("upgrade " + card);
                var i = cards.FindIndex(c => c.id == card);
                // The card is rebuilt one level higher with the same name and type (Shotgun 1
                // becomes 2) and sent back through ProvideCardUpgrade, which is how the menu
                // learns the level checked below.
                cards[i] = Card((int)card, cards[i].gearItem.m_name, cards[i].gearItem.m_type, cards[i].level + 1);
                _bridge.ProvideCardUpgrade(cards[i]);
            };
            var checkpoints = new List<Checkpoint>();
            _bridge.CheckpointReached += checkpoints.Add;

            var menu = Push<InventoryMenu>(_stack, _layer);
            // Opening the inventory alone reaches GearInspected, exactly once.
            Assert.Equal(new[] { Checkpoint.GearInspected }, checkpoints);
            // Single throws if the named card is missing from that row or appears in it twice.
            CardButton CardOf(MovieClip row, string name) => row.Children.OfType<CardButton>().Single(c => c.Data.gearItem.m_name == name);
            Assert.Equal(new[] { "Rifle", "Shield" }, menu.equipped.Children.OfType<CardButton>().Select(c => c.Data.gearItem.m_name));

            // Nothing selected, nothing to do; a locked card can be neither equipped nor upgraded.
            Assert.False(menu.btnEquip.Enabled);
            // Mines can be selected, but both buttons stay disabled for it.
            Assert.True(_stage.Tap(CardOf(menu.collection, "Mines")));
            Assert.False(menu.btnEquip.Enabled);
            Assert.False(menu.btnUpgrade.Enabled);

            // A collection card takes the place of the equipped card of its type.
            Assert.True(_stage.Tap(CardOf(menu.collection, "Shotgun")));
            // Shotgun is a Weapon, so it replaces Rifle, the equipped weapon, and leaves the Tool
            // alone.
            Assert.True(_stage.Tap(menu.btnEquip));
            Assert.Equal(new[] { "Shield", "Shotgun" }, menu.equipped.Children.OfType<CardButton>().Select(c => c.Data.gearItem.m_name));
            // The replaced card goes back into the collection.
            Assert.Contains("Rifle", menu.collection.Children.OfType<CardButton>().Select(c => c.Data.gearItem.m_name));

            // An equipped card cannot be equipped again, but it can be upgraded; it stays selected.
            Assert.False(menu.btnEquip.Enabled);
            Assert.True(_stage.Tap(menu.btnUpgrade));
            // The requests in order: ids come from casts of the gear id, so card 2 replaced card
            // 0, then card 2 was upgraded.
            Assert.Equal(new[] { "equip 2 for 0", "upgrade 2" }, asked);
            var shotgun = CardOf(menu.equipped, "Shotgun");
            Assert.Equal(2, shotgun.Data.level);
            Assert.True(shotgun.Selected);

            Assert.True(_stage.Tap(menu.btnBack));
            // Two frames let the back transition finish before the stack is checked empty.
            Frames(2);
            Assert.Null(_stack.Top);
        }

        [Fact]
        public void AboutShowsTheGameInfoTheGameGives()
        {
            // The game info is provided from inside the request, so it is on the menu by the time
            // Push returns.
            _bridge.GameInfoRequested += () => _bridge.ProvideGameInfo("1.2.3", "eu-west", "player#42");
            var menu = Push<AboutMenu>(_stack, _layer);
            // Keys with no entry in Texts appear as the keys themselves, and the provided values
            // follow as given, one per line.
            Assert.Equal("About.TitleGame\nAbout.GameInfo\n1.2.3\neu-west\nplayer#42", menu.gameInfo.Text);
            Assert.StartsWith("About.TitleLibraries\n", menu.credits.Text);
            Assert.Contains("\nAbout.TitleFonts\nAbout.FontPlay", menu.credits.Text);
            _bridge.PressKey(Key.Back);
            Frames(2);
            Assert.Null(_stack.Top);
        }

        [Fact]
        public void SettingsLinksAskFirstAndAboutOpensOverIt()
        {
            var links = new List<ExternalLinkType>();
            var popups = new List<ConfirmationPopupData>();
            _bridge.ExternalLinkRequested += links.Add;
            _bridge.ShowPopupRequested += (type, data) => popups.Add((ConfirmationPopupData)data);
            // Loading the About swf and registering its type on this stack first is what lets the
            // About button open it here.
            FlashEngine.Instance.GetFile("Menu/Swf/AboutMenu.swf");
            _stack.RegisterMenuType(typeof(AboutMenu), _layer);
            var menu = Push<SettingsMenu>(_stack, _layer, frames: 30);

            // Each link asks first; only the accepted one opens, the link of its own button.
            Assert.True(_stage.Tap(menu.settingsButtons.btnPrivacy));
            Assert.True(_stage.Tap(menu.settingsButtons.btnSurvey));
            // The popups are kept in tap order, each owned by the button that raised it.
            Assert.Equal(new object[] { menu.settingsButtons.btnPrivacy, menu.settingsButtons.btnSurvey }, popups.Select(p => p.owner));
            // Tapping alone opens nothing.
            Assert.Empty(links);
            // Accepting the second popup opens the survey only; privacy, whose popup was also
            // shown, stays unopened.
            _bridge.AcceptConfirmationPopup("ConfirmationPopup", popups[1]);
            Assert.Equal(new[] { ExternalLinkType.Survey }, links);

            Assert.True(_stage.Tap(menu.settingsButtons.btnAbout));
            Frames(30);
            Assert.IsType<AboutMenu>(_stack.Top);
            // Settings stays visible underneath, so About opens over it rather than in its place.
            Assert.True(menu.Visible);
        }

        [Fact]
        public void ChestInfoStartsTheUnlockThenUnlocksAtOnceForItsCost()
        {
            // The game's side: the chest's info, and the player's gems.
            var asked = new List<string>();
            // Every request returns the same info: a cost of 30 and a time of 3600, matching the
            // chest below.
            _bridge.ChestInfoRequested += id => _bridge.ProvideChestInfo(new ChestInfoData { costToUnlock = 30, timeToUnlock = 3600, title = "Chest.Title" });
            // The first amount, 50, covers the cost of 30, and the unlock button is expected
            // enabled.
            _bridge.CurrenciesRequested += () => _bridge.ProvideCurrencies(50, 0, 0, 0);
            _bridge.StartUnlockingChestRequested += id => asked.Add("start " + id);
            _bridge.InstantlyUnlockChestRequested += id => asked.Add("unlock " + id);
            // The contents menu is registered first because a confirmed unlock opens it on this
            // stack.
            FlashEngine.Instance.GetFile("Menu/Swf/ChestContentsMenu.swf");
            _stack.RegisterMenuType(typeof(ChestContentsMenu), _layer);
            var chest = new ChestData("c1", 3600, DBMeta.ChestState.Locked, DBMeta.BattlePlacementType.Winner);
            // The chest starts Locked.
            var menu = Push<ChestInfoMenu>(_stack, _layer, chest, frames: 240);

            // A chest not started offers Start; once started, Unlock (its cost in gems) in its place.
            var start = menu.GetChildByName("btnStart");
            // The cast throws if the swf's btnUnlock child is not an UnlockButton.
            var unlock = (UnlockButton)menu.GetChildByName("btnUnlock");
            Assert.True(start.Visible);
            Assert.False(unlock.Visible);
            Assert.True(_stage.Tap(start));
            Assert.False(start.Visible);
            Assert.True(unlock.Visible);
            // The shown amount is costToUnlock, 30.
            Assert.Equal("30", unlock.Amount.Text);
            Assert.True(unlock.Enabled);

            // Unlocking asks the game; its confirmation opens the chest's contents.
            Assert.True(_stage.Tap(unlock));
            // The expected list pins two start requests before the unlock, so any change in how
            // often start is asked fails here.
            Assert.Equal(new[] { "start c1", "start c1", "unlock c1" }, asked);
            // Tapping unlock only asks; the contents menu opens after the game's confirmation and
            // the frames that follow.
            _bridge.ConfirmChestUnlock();
            Frames(60);
            Assert.IsType<ChestContentsMenu>(_stack.Top);
        }

        [Fact]
        public void DailyLoginCountsDownThenItsRewardIsCollected()
        {
            var unlocked = false;
            // Both answers read the local unlocked, so flipping it changes what later requests
            // get: two hours while locked, zero once unlocked.
            _bridge.ContentUnlockedStateRequested += () => unlocked;
            _bridge.UnlockTimeRequested += () => unlocked ? System.TimeSpan.Zero : System.TimeSpan.FromHours(2);
            var checkpoints = new List<Checkpoint>();
            _bridge.CheckpointReached += checkpoints.Add;

            // From home, while locked: the countdown, and back leaves with nothing collected.
            var menu = Push<DailyLoginMenu>(_stack, _layer, true, frames: 60);
            Assert.True(menu.countingDown.Visible);
            Assert.False(menu.ready.Visible);
            Assert.True(_stage.Tap(menu.btnBack));
            Frames(30);
            // Not even DailyLoginMenuOpened is reached on this path.
            Assert.Empty(checkpoints);

            // Shown on its own once unlocked: continue collects the reward.
            unlocked = true;
            // WasAutoShown is static and shared by every test; it is cleared before this push and
            // again at the end so no other test sees it set.
            DailyLoginMenu.WasAutoShown = false;
            menu = Push<DailyLoginMenu>(_stack, _layer, frames: 60);
            Assert.True(menu.ready.Visible);
            Assert.True(_stage.Tap(menu.btnStart));
            // Opening and collecting are reached in that order.
            Assert.Equal(new[] { Checkpoint.DailyLoginMenuOpened, Checkpoint.DailyRewardCollected }, checkpoints);
            Assert.True(DailyLoginMenu.WasAutoShown);
            DailyLoginMenu.WasAutoShown = false;
        }

        [Fact]
        public void ChestContentsShowsEachCardThenTheCoinsThenCollects()
        {
            var asked = new List<string>();
            // A card at level 1 whose rarity upgrade cost asks for 10 duplicates.
            var rifle = new CardData(0, new DBMeta.GearItem { m_name = "Rifle", m_type = DBMeta.GearType.Weapon, m_title = "Gear.Rifle", m_icon = "Rifle" },
                new DBMeta.GearRarityUpgradeCost { m_duplicates = 10 }, 2, 1);
            _bridge.ChestContentsRequested += id =>
            {
                asked.Add("contents " + id);
                _bridge.ProvideChestContents(new List<CardData> { rifle }, new List<int> { 3 }, 120);
            };
            _bridge.CurrenciesRequested += () => _bridge.ProvideCurrencies(0, 500, 0, 0);
            var menu = Push<ChestContentsMenu>(_stack, _layer, new ChestData("c2", 0, DBMeta.ChestState.Completed, DBMeta.BattlePlacementType.Winner), frames: 300);
            // The contents are asked for once, during the push, by the chest's id.
            Assert.Equal(new[] { "contents c2" }, asked);

            // Taps skip the card's and the coins' animations; the summary collects and leaves.
            for (int i = 0; i < 10 && !menu.summary.Visible; i++)
            {
                _stage.Tap(menu);
                Frames(60);
            }
            Assert.True(menu.summary.Visible);
            Assert.True(_stage.Tap(menu.summary.btnCollect));
            Frames(60);
            // Collecting also takes the menu off the stack.
            Assert.Null(_stack.Top);
        }
    }
}
