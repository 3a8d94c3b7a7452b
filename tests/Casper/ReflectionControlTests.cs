using System.Linq;
using Ixtarex.Casper.Display;
using Ixtarex.Casper.Interaction;
using Ixtarex.Casper.Reflection;
using Ixtarex.Casper.Reflection.Controls;
using Ixtarex.Engine.UI.Flash.Display;
using Xunit;

namespace Tests.Casper
{
    public class ReflectionControlTests : CasperTest
    {
        public enum Mode { Slow, Fast }

        public class Settings
        {
            [Inspectable("Debug", "Show grid")] public bool Grid { get; set; }
            [Inspectable] public int Count { get; set; } = 3;
            [Inspectable] public string Title { get; set; } = "title";
            [Inspectable] public Mode Speed { get; set; }
            public bool NotInspected { get; set; }
            public int Resets;

            [Inspectable("Debug")] public void Reset() { Resets++; }
        }

        [Fact]
        public void TheControlListShowsTheInspectableMembersAndAControlChangesOne()
        {
            var settings = new Settings();
            var data = ReflectionData.GetInspectableData(settings);
            Assert.Equal(new[] { "Reset", "Show grid", "Count", "Title", "Speed" }, data.Items.Select(i => i.Name));
            Assert.Equal(new[] { null, "Debug" }, data.Categories.Select(c => c.Name));

            var list = Stage.AddChild(new ControlsList(DisplayList<DisplayObject>.Direction.Horizontal));
            list.SetItems(data.Items);
            var buttons = list.Items.Cast<ControlButton>().ToList();
            Assert.Equal(new[] { "Reset (...)", "Show grid", "Count", "Title", "Speed" }, buttons.Select(b => b.Label));
            Assert.Equal(buttons[1].X + 200 + 20, buttons[2].X);

            // Tapping the switch changes the control; tapping its button confirms the change.
            var gridButton = buttons[1];
            var gridSwitch = gridButton.Children.OfType<Button>().Single();
            Assert.True(Stage.Tap(gridSwitch));
            Assert.False(settings.Grid);
            Assert.True(gridButton.Selected);
            Assert.True(Stage.Tap(gridButton));
            Assert.True(settings.Grid);
            Assert.False(gridButton.Selected);

            Assert.True(Stage.Tap(buttons[0]));
            Assert.Equal(1, settings.Resets);

            settings.Count = 7;
            list.Update();
            Assert.Contains(buttons[2].Children.OfType<Sprite>().SelectMany(c => c.Children).OfType<Ixtarex.Casper.Text.TextBox>(), t => t.Text == "7");
        }
    }
}
