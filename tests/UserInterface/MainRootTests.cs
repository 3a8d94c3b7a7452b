using System.Collections.Generic;
using System.Linq;
using Ixtarex.Casper.Navigation;
using Ixtarex.Engine;
using Ixtarex.Engine.UI.Flash.Display;
using SharedComponents.UserInterface;
using UserInterface;
using UserInterface.BridgeTypes;
using UserInterface.Loading.Connection;
using UserInterface.Menus.Character;
using UserInterface.Menus.Disclaimer;
using UserInterface.Menus.Gift;
using UserInterface.Menus.Home;
using UserInterface.Popups.Confirmation;
using Xunit;

namespace Tests.UserInterface
{
    /// <summary>The home level's root on a stage, with the test in the game's place on the other side of the bridge.</summary>
    public class MainRootTests : UiTest
    {
        private readonly Stage _stage;
        private readonly MainBridgeComponent _bridge;
        private readonly MainRoot _root;
        private readonly List<PlayMode> _started = new List<PlayMode>();

        public MainRootTests()
        {
            _stage = new Stage { World = GameApplication.Instance.World };
            _root = new MainRoot();
            _bridge = BridgeComponent.GetBridge<MainBridgeComponent>(_stage);
            _bridge.StartGameRequested += (mode, spectator) => _started.Add(mode);
            _bridge.CharacterAnimRequested += animation => 500;
        }

        /// <summary>The menu the root shows (the last of its menus that is visible), or null.</summary>
        private Menu Top => _root.Children.OfType<Menu>().LastOrDefault(m => m.Visible && !(m is global::UserInterface.Tutorial.Tutorial));

        private void Settle(int frames = 240) => Frames(frames);

        [Fact]
        public void StartUpStepsShowInOrderThenTheFirstBattleStarts()
        {
            int requests = 0;
            _bridge.StartUpConfigRequested += () => requests++;
            _stage.AddChild(_root);
            Frames(1);
            Assert.IsType<ConnectionScreen>(Top);
            Assert.Equal(1, requests);

            // The game (its profile loaded) answers; its steps clear as their checkpoints come.
            var config = new StartUpConfig { disclaimer = true, createCharacter = true, firstBattle = true };
            _bridge.StartUpConfigRequested += () => _bridge.ProvideStartUpConfig(config);
            _bridge.CheckpointReached += c => config.disclaimer &= c != Checkpoint.DisclaimerAgreed;
            _bridge.SetPlayerNameRequested += name => config.createCharacter = false;
            _bridge.ProvideStartUpConfig(config);
            Settle();
            Assert.Single(_root.Children.OfType<global::UserInterface.Tutorial.Tutorial>());
            var disclaimer = Assert.IsType<DisclaimerMenu>(Top);

            // A popup shows above the menus, on its own layer.
            _bridge.ShowPopup(PopupType.Confirmation, new ConfirmationPopupData(this, Strings.Menus.QuitAppTitle,
                Strings.Menus.QuitAppDesc, Strings.Menus.QuitAppYes, Strings.Menus.QuitAppNo));
            Frames(1);
            Assert.True(_bridge.IsAnyPopupShown());
            var layer = (DisplayObjectContainer)_root.Children.Last();
            var popup = Assert.Single(layer.Children.OfType<ConfirmationPopup>());
            Assert.True(_stage.Tap(popup.btnNo));
            Settle(30);
            Assert.False(_bridge.IsAnyPopupShown());

            Assert.True(_stage.Tap(disclaimer.btnContinue));
            Settle();
            var character = Assert.IsType<CharacterMenu>(Top);
            var field = character.customisationPanel.generalPanel.userName.userName;
            _stage.Tap(character.customisationPanel.btnSkin);
            Assert.True(_stage.Tap(field));
            field.Text = "Ana";
            field.DispatchEvent("change", System.EventArgs.Empty);
            Assert.True(_stage.Tap(character.btnConfirm));

            // The first battle shows no menu: it starts once the character's intro run has played.
            Frames(20);
            Assert.Empty(_started);
            Settle(60);
            Assert.Equal(new[] { PlayMode.PvE_Play }, _started);
            Assert.Null(Top);
        }

        [Fact]
        public void AfterTheFirstBattleTheGiftThenHomeWithTheChestTutorial()
        {
            var config = new StartUpConfig { firstReward = true, chestTutorial = true, dayOneRewardButton = true };
            _bridge.CheckpointReached += c => config.firstReward &= c != Checkpoint.NotebookGiftClaimed;
            var part = new DBGame.BodyPart { m_name = "Cap", m_rarity = DBGame.Rarity.Common, m_title = "Parts.Cap" };
            _bridge.GiftsRequested += () => _bridge.ProvideGifts(part, part, new CardData(0,
                new DBMeta.GearItem { m_name = "Rifle", m_type = DBMeta.GearType.Weapon, m_title = "Gear.Rifle", m_icon = "Rifle" }, null, 0, 1), 0);
            var chests = Enumerable.Range(0, 4).Select(i => new ChestData("c" + i, 60, i == 0 ? DBMeta.ChestState.Locked : DBMeta.ChestState.Empty,
                DBMeta.BattlePlacementType.BattlePlacementTypeTutorial)).ToList();
            _bridge.ChestsRequested += () => _bridge.ProvideChests(chests);
            var lifted = new List<DisplayObject>();
            _bridge.ElementSentToTutorial += (element, disable) => lifted.Add(element);
            _stage.AddChild(_root);
            Frames(1);
            _bridge.StartUpConfigRequested += () => _bridge.ProvideStartUpConfig(config);
            _bridge.ProvideStartUpConfig(config);
            Settle();

            var gift = Assert.IsType<GiftMenu>(Top);
            Assert.True(_stage.Tap(gift.btnConfirm));
            Settle();

            // Home with the chest tutorial: the overlay is up, the locked chest lifted above it, and back is refused.
            var home = Assert.IsType<HomeMenu>(Top);
            Assert.Equal("chest", home.Group);
            Assert.True(_bridge.GetTutorialOverlayVisibility());
            Assert.Equal("btnChest0", Assert.Single(lifted).Name);
            _bridge.PressKey(InputManager.Key.Back);
            Assert.Equal(1, GameApplication.Instance.GetSystem<MenuManager>().CannotGoBackShown);
            Assert.True(home.btnLogin.Visible);
        }

        [Fact]
        public void AStepAlreadyShownIsNotShownAgain()
        {
            // The game answers once and then no more: the root goes on from its own copy, the shown step cleared.
            _stage.AddChild(_root);
            Frames(1);
            _bridge.ProvideStartUpConfig(new StartUpConfig { disclaimer = true, createCharacter = true });
            Settle();
            Assert.True(_stage.Tap(Assert.IsType<DisclaimerMenu>(Top).btnContinue));
            Settle();
            Assert.IsType<CharacterMenu>(Top);

            // A later config pushes no step over the one shown, and no second tutorial or connection screen.
            _bridge.ProvideStartUpConfig(new StartUpConfig { disclaimer = true });
            Settle();
            Assert.IsType<CharacterMenu>(Top);
            Assert.Single(_root.Children.OfType<global::UserInterface.Tutorial.Tutorial>());
            Assert.Empty(_root.Children.OfType<ConnectionScreen>());
        }
    }
}
