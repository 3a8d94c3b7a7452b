/*
 * Tests for the baseball MenuPlus menus, built on UiTest's stage and frame helpers. They cover a
 * menu's subscription to its controller input when that field is set through the fast-access
 * setter, and opening the home run preload through MenuManager and GameState and going back. They
 * also cover a quest bar's mask width for a given progress, and the settings content's data
 * collection row at a given height.
 */
using System;
using DB;
using Ixtarex.Aspects;
using Ixtarex.Casper.Navigation;
using Ixtarex.Engine;
using Ixtarex.Engine.UI.Flash.Display;
using UserInterface;
using UserInterface.Core;
using UserInterface.Core.Config;
using UserInterface.Core.Navigation;
using MenuManager = UserInterface.Menus.MenuManager;
using UserInterface.Menus.Customization.CareerCustomization;
using UserInterface.Menus.HomeRun;
using UserInterface.Menus.Options;
using UserInterface.Menus.Quest;
using UserInterface.Utilities;
using SharedComponents.UserInterface.Control;
using Xunit;

namespace Tests.UserInterface
{
    /// <summary>The baseball menus (MenuPlus) on a menu stack, reached through their own navigation (GameState).</summary>
    public class BaseballMenuTests : UiTest
    {
        [Fact]
        public void AMenuPlusMenuHearsItsControllerInputChange()
        {
            NewStage(out Sprite layer);
            var menu = Push<ME_CC_Menu>(new MenuStack(), layer);
            var input = new ControllerInput(GameApplication.Instance.World);

            // The menu's controllerInput, set as the engine sets its fields (its fast-access token), is listened to once.
            ((IFastAccess)menu).SetFastValue(111090231, 0, input);
            ((IFastAccess)menu).SetFastValue(111090231, 0, input);
            Assert.Same(menu, Assert.Single(input.OnControllerChanged.GetInvocationList()).Target);

            // Setting a second input makes it the menu's Controller, and the new input gets
            // exactly one handler, which targets the menu.
            var other = new ControllerInput(GameApplication.Instance.World);
            ((IFastAccess)menu).SetFastValue(111090231, 0, other);
            Assert.Same(menu, Assert.Single(other.OnControllerChanged.GetInvocationList()).Target);
            Assert.Same(other, menu.Controller);
        }

        [Fact]
        public void TheHomeRunPreloadOpensThroughTheBaseballMenuManagerAndGoesBack()
        {
            NewStage(out Sprite layer);
            var stack = new MenuStack();
            stack.RegisterMenuType(typeof(ME_CC_Menu), layer);
            // The preload's swf is fetched before its type is registered on the same layer as the
            // first menu.
            FlashEngine.Instance.GetFile("Menu/Swf/HRPreloadMenu.swf");
            stack.RegisterMenuType(typeof(HRPreloadMenu), layer);
            GameState.Stack = stack;
            // GameState is reset only after the stack is assigned, and the tween times are
            // shortened so the few frames run below are expected to finish each transition.
            GameState.Reset();
            TweenAnimations.TweenTime = 50;
            TweenAnimations.TweenHideTime = 50;
            Texts["loc_button_back"] = "Back";
            GameState.LoadMenu<ME_CC_Menu>(null);
            Frames(6);
            var first = stack.Top;

            MenuManager.ChangeMenuTo(GameMenu.HRPreload);
            Frames(12);
            var preload = Assert.IsType<HRPreloadMenu>(stack.Top);
            Assert.False(stack.Busy);
            // The navigation state records the preload as its destination, not only the stack's
            // top.
            Assert.Equal(typeof(HRPreloadMenu), GameState.Current.Destination);
            var back = (MovieClip)preload.GetChildByName("btn_back");
            var label = (Ixtarex.Engine.UI.Flash.Text.Textfield)((MovieClip)back.GetChildByName("container")).GetChildByName("tf");
            Assert.Equal("Back", label.Text);

            MenuManager.BackMenu();
            Frames(12);
            // Going back pops the preload, leaving only the first menu on the stack.
            Assert.Same(first, stack.Top);
            Assert.Equal(1, stack.Count);
        }

        [Fact]
        public void AQuestBarFillsItsLineByTheProgress()
        {
            var bar = new QuestProgressBar();
            bar.progressMask.Graphics.DrawRect(0, 0, 300, 10);
            // The mask is drawn 300 wide, and 3 of 10 gives 300 × 3 / 10 = 90, checked to 3
            // decimal places.
            bar.setProgress(3, 10);
            Assert.Equal(90f, bar.progressMask.width, 3);
        }

        [Fact]
        public void TheSettingsContentShowsTheDataCollectionToggleAtTheHeightItTakes()
        {
            var content = new GameSettingsContent();
            // At a height of 600, the data collection toggle and its divider are expected to show.
            content.Graphics.DrawRect(0, 0, 100, 600);
            content.Height = 600;
            Assert.True(content.btnDataCollection.visible);
            Assert.True(content.dividerDataCollection.visible);
        }
    }
}
