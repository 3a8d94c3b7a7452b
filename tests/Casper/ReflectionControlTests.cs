/*
 * Builds the inspector controls for a world component's inspectable members and drives them with
 * taps and typing. ReflectionData lists a component's members, and ControlsList turns them into
 * ControlButtons whose inner controls edit values. The test checks that a switch only stages a
 * change until its button confirms it, that Update reads back a value set in code, and that a
 * method control calls the method with a typed argument.
 */
using System;
using System.Linq;
using Game.Components.Sim.Projectiles;
using Ixtarex.Casper.Display;
using Ixtarex.Casper.Interaction;
using Ixtarex.Casper.Reflection;
using Ixtarex.Casper.Reflection.Controls;
using Ixtarex.Engine;
using Ixtarex.Engine.UI.Flash.Display;
using Xunit;

namespace Tests.Casper
{
    public class ReflectionControlTests : CasperTest
    {
        [Fact]
        public void TheControlListShowsTheInspectableMembersAndAControlChangesOne()
        {
            // The projectiles' settings, as the world explorer shows a component's inspectable members.
            using var world = new World(null, false, false);
            var projectiles = world.Root.AddGameObject("Projectiles").AddComponent<ProjectileManagerComponent>();
            var data = ReflectionData.GetInspectableData(projectiles);
            // Exactly four members, in this order, all in one category whose name is null.
            Assert.Equal(new[] { "ClientVisualisationMode", "SpawnServerPredictedAsWell", "LatencyCompensation", "LerpTime" }, data.Items.Select(i => i.Name));
            Assert.Equal(new string[] { null }, data.Categories.Select(c => c.Name));

            var list = Stage.AddChild(new ControlsList(DisplayList<DisplayObject>.Direction.Horizontal));
            list.SetItems(data.Items);
            var buttons = list.Items.Cast<ControlButton>().ToList();
            Assert.Equal(data.Items.Select(i => i.Name), buttons.Select(b => b.Label));
            // In the horizontal list, the third button starts 220 after the second: a 200 step
            // plus a 20 gap, as the assertion pins it.
            Assert.Equal(buttons[1].X + 200 + 20, buttons[2].X);

            // Tapping the switch changes the control; tapping its button confirms the change.
            var spawnButton = buttons[1];
            var spawnSwitch = spawnButton.Children.OfType<Button>().Single();
            // The switch tap leaves the component's value unchanged and only marks the button
            // Selected. The button tap then writes the value and clears Selected.
            Assert.True(Stage.Tap(spawnSwitch));
            Assert.False(projectiles.SpawnServerPredictedAsWell);
            Assert.True(spawnButton.Selected);
            Assert.True(Stage.Tap(spawnButton));
            Assert.True(projectiles.SpawnServerPredictedAsWell);
            Assert.False(spawnButton.Selected);

            projectiles.LerpTime = 7;
            // A value set directly on the component appears only after Update, as a TextBox
            // showing "7" inside a sprite child of the fourth button.
            list.Update();
            Assert.Contains(buttons[3].Children.OfType<Sprite>().SelectMany(c => c.Children).OfType<Ixtarex.Casper.Text.TextBox>(), t => t.Text == "7");

            // The home cheats' Time category: a method, called with the number typed into its control.
            var time = ReflectionData.GetInspectableData(new global::Game.Components.Utils.HomeCheatComponent()).FilterByCategory("Time");
            list.SetItems(time.Items);
            var call = Assert.Single(list.Items.Cast<ControlButton>());
            Assert.Equal("AddTimeOffset (...)", call.Label);
            // The method's parameter control is the first item of the button's inner list. Tapping
            // its TextBox and typing 30 fills the argument, and tapping the button's first TextBox
            // makes the call.
            var minutes = (DisplayObjectContainer)call.Children.OfType<DisplayList<DisplayObject>>().Single().ItemAt(0);
            Assert.True(Stage.Tap(minutes.Children.OfType<Ixtarex.Casper.Text.TextBox>().Single()));
            Assert.True(Stage.Type("30"));
            // The offset is static, so the finally block puts it back to zero whether or not the
            // assertion passes.
            try
            {
                Assert.True(Stage.Tap(call.Children.OfType<Ixtarex.Casper.Text.TextBox>().First()));
                Assert.Equal(TimeSpan.FromMinutes(30), global::Game.FederationTimeComponent.DebugAdditionalOffset);
            }
            finally
            {
                global::Game.FederationTimeComponent.DebugAdditionalOffset = TimeSpan.Zero;
            }
        }
    }
}
