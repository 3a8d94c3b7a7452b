using System.Collections.Generic;
using Ixtarex.Casper.Navigation;
using Ixtarex.Engine;
using Ixtarex.Engine.UI.Flash.Display;
using SharedComponents.UserInterface;
using UserInterface;
using UserInterface.BridgeTypes;
using UserInterface.Menus.Character;
using UserInterface.Menus.ChestContents;
using UserInterface.Menus.ChestInfo;
using UserInterface.Menus.Home;
using UserInterface.Menus.Inventory;
using Xunit;

namespace Tests.UserInterface
{
    /// <summary>The home menu on a menu stack, with the test in the game's place on the other side of the bridge.</summary>
    public class HomeMenuTests : UiTest
    {
        private readonly Stage _stage;
        private readonly Sprite _layer;
        private readonly MenuStack _stack = new MenuStack();
        private readonly MainBridgeComponent _bridge;

        public HomeMenuTests()
        {
            _stage = NewStage(out _layer);
            _bridge = BridgeComponent.GetBridge<MainBridgeComponent>(_stage);
        }

        [Fact]
        public void HomeOpensWhatItsButtonsName()
        {
            var chests = new List<ChestData>
            {
                new ChestData("a", 60, DBMeta.ChestState.Locked, DBMeta.BattlePlacementType.BattlePlacementTypeTutorial),
                new ChestData("b", 0, DBMeta.ChestState.Completed, DBMeta.BattlePlacementType.BattlePlacementTypeTutorial),
                new ChestData("c", 0, DBMeta.ChestState.Empty, DBMeta.BattlePlacementType.BattlePlacementTypeTutorial),
                new ChestData("d", 0, DBMeta.ChestState.Empty, DBMeta.BattlePlacementType.BattlePlacementTypeTutorial),
            };
            _bridge.ChestsRequested += () => _bridge.ProvideChests(chests);
            var started = new List<PlayMode>();
            _bridge.StartGameRequested += (mode, spectator) => started.Add(mode);
            _bridge.CharacterAnimRequested += animation => 500;
            foreach (var type in new[] { typeof(InventoryMenu), typeof(CharacterMenu), typeof(ChestInfoMenu), typeof(ChestContentsMenu) })
            {
                FlashEngine.Instance.GetFile("Menu/Swf/" + type.Name + ".swf");
                _stack.RegisterMenuType(type, _layer);
            }
            var home = Push<HomeMenu>(_stack, _layer, frames: 60);

            // Gear and character open their menus over home; leaving them shows home again. While one
            // is being pushed, home takes no other tap (the stack would push both).
            Assert.True(_stage.Tap(home.GetChildByName("btnGear")));
            Assert.False(_stage.Tap(home.GetChildByName("btnCharacter")));
            Settle();
            var inventory = Assert.IsType<InventoryMenu>(_stack.Top);
            Assert.True(_stage.Tap(inventory.btnBack));
            Settle();
            Assert.Same(home, _stack.Top);
            Assert.True(_stage.Tap(home.GetChildByName("btnCharacter")));
            Settle();
            Assert.IsType<CharacterMenu>(_stack.Top);
            _stack.Pop();
            Settle();

            // A locked chest shows its info, a completed one its contents.
            Assert.True(_stage.Tap(home.GetChildByName("btnChest0")));
            Settle();
            Assert.IsType<ChestInfoMenu>(_stack.Top);
            _stack.Pop();
            Settle();
            Assert.True(_stage.Tap(home.GetChildByName("btnChest1")));
            Settle();
            Assert.IsType<ChestContentsMenu>(_stack.Top);
            _stack.Pop();
            Settle();

            // Out of the tutorials the back key asks whether to leave the game.
            var asked = new List<object>();
            _bridge.ShowPopupRequested += (type, param) => asked.Add(((ConfirmationPopupData)param).owner);
            _bridge.PressKey(InputManager.Key.Back);
            Assert.Equal(new object[] { home }, asked);

            // Battle starts the game once the character's animation has played; home takes no second tap.
            Assert.True(_stage.Tap(home.btnBattle));
            Assert.False(_stage.Tap(home.btnBattle));
            Frames(20);
            Assert.Empty(started);
            Frames(20);
            Assert.Equal(new[] { PlayMode.Normal }, started);
        }

        /// <summary>Runs frames until the stack has done what it was asked and home's elements are back.</summary>
        private void Settle()
        {
            for (int i = 0; i < 600 && (_stack.Busy || i < 60); i++)
                Frames(1);
        }
    }
}
