/*
 * Each test drives UI parts and tweens through the engine's main loop and checks the results. A
 * check box and two buttons answer taps on a stage. A grid lays out elements. Easings and tweens
 * step frame by frame. A material remapper lets reference materials set the states of level
 * materials. xUnit makes a new instance for each test, so the loop is started in the constructor
 * and stopped in Dispose around every test.
 */
using System;
using System.Collections.Generic;
using Ixtarex.Casper.Animation;
using Ixtarex.Casper.Utility;
using Ixtarex.Engine;
using Ixtarex.Engine.UI.Flash.Display;
using SharedComponents.UserInterface.Container;
using SharedComponents.UserInterface.Control;
using SharedComponents.UserInterface.Text;
using SharedComponents.Utilities;
using SharedComponents.Utilities.Animation;
using SharedComponents.Utilities.Animation.Easing;
using Xunit;

namespace Tests.SharedComponents
{
    public class UiPartsTests : IDisposable
    {
        private readonly Stage stage = new Stage();

        public UiPartsTests()
        {
            // UI mode with no arguments; Frames and the tweens below need the loop running before
            // any test body.
            MainLoop.Start(MainLoop.ModeType.UI, new string[0], false);
        }

        public void Dispose()
        {
            // Tweens and timers are killed before Quit, so a test that ends mid-tween leaves none
            // running into the next test's loop.
            CinematicTween.KillAll();
            Tween.KillAll();
            ProgressTimer.KillAll();
            MainLoop.Quit();
        }

        private static void Frames(int count)
        {
            for (int i = 0; i < count; i++)
                MainLoop.Frame();
        }

        [Fact]
        public void ControlsAnswerTaps()
        {
            // The two strings label the selected and unselected clips; the asserts below check
            // which clip is visible.
            var box = stage.AddChild(new SimpleCheckBox("ON", "OFF", 80, 20));
            Assert.False(box.Selected);
            // Tap returns true here, which the test takes as the stage handing the tap to the box.
            Assert.True(stage.Tap(box));
            Assert.True(box.Selected);
            Assert.True(box.selectedClip.Visible);
            Assert.False(box.unselectedClip.Visible);
            stage.Tap(box);
            Assert.False(box.Selected);
            // Taken off the stage and put back, it still answers taps.
            stage.RemoveChild(box);
            stage.AddChild(box);
            stage.Tap(box);
            Assert.True(box.Selected);

            var pressed = 0;
            var action = stage.AddChild(new ActionButton(() => pressed++));
            // The 10 by 10 rect gives the button a drawn area on the stage before it is tapped.
            action.Graphics.DrawRect(0, 0, 10, 10);
            stage.Tap(action);
            Assert.Equal(1, pressed);

            object handed = null;
            var button = SimpleButton.GenerateInstance("Play", 100, 30);
            // The callback and its data are stored together; PerformAction hands "level 2" to the
            // callback without any tap.
            button.SetInteraction(data => handed = data, "level 2");
            button.PerformAction();
            Assert.Equal("level 2", handed);
            Assert.Equal("Play", button.tf.Text);
        }

        [Fact]
        public void TheGridPlacesItsElementsCellByCell()
        {
            // Two columns and two shown rows. Element i sits in column i % 2 and row i / 2, so
            // element 3 is at x = 10 + 50 * 1 = 60 and y = 5 + 40 * 1 = 45.
            var grid = new Grid(2, 2, new Padding { left = 10, top = 5 }, new Spacing { horizontal = 50, vertical = 40 }, new Offset());
            var elements = new List<GridElement>();
            for (int i = 0; i < 6; i++)
            {
                var e = new GridElement(i, 0);
                elements.Add(e);
                grid.AddElement(e);
            }
            grid.DistributeElements();

            // Rows fill left to right, two columns: element 3 is in column 1 of row 1.
            Assert.Equal(new Vector2(10, 5), new Vector2(elements[0].X, elements[0].Y));
            Assert.Equal(new Vector2(60, 45), new Vector2(elements[3].X, elements[3].Y));
            // Only the first maxRows rows are shown; the rest are hidden.
            Assert.True(elements[3].Visible);
            // Elements 4 and 5 fall in row 2, past the two shown rows.
            Assert.False(elements[4].Visible);
            Assert.False(elements[5].Visible);
            // Left padding plus two column spacings: 10 + 100 = 110.
            Assert.Equal(10 + 50 * 2, grid.Width);

            // Removing by place takes the element at that place in the grid's order, after a sort too.
            grid.Sort((a, b) => ((GridElement)b).Index.CompareTo(((GridElement)a).Index));
            // After the descending sort by Index, place 0 holds element 5.
            grid.RemoveElementAt(0);
            Assert.False(grid.Contains(elements[5]));
            Assert.True(grid.Contains(elements[0]));
        }

        [Fact]
        public void EasingsRunFromZeroToOneAndTweensEndAtTheirTargets()
        {
            var eases = new Func<float, float>[]
            {
                Linear.EaseNone, Quad.EaseIn, Quad.EaseInOut, Cubic.EaseOut, Quart.EaseInOut, Quint.EaseIn,
                Sine.EaseInOut, Back.EaseOut, Bounce.EaseOut, Elastic.EaseOut,
            };
            foreach (var ease in eases)
            {
                // Compared to three decimal places.
                Assert.Equal(0, ease(0), 3);
                Assert.Equal(1, ease(1), 3);
            }
            // Back.EaseIn dips below zero early before rising to 1.
            Assert.True(Back.EaseIn(0.2f) < 0);
            // Cubic in-out at 0.25 is 4 * 0.25³ = 0.0625.
            Assert.Equal(0.0625f, new CustomEase(CustomEase.TweenType.EaseInOut, CustomEase.TweenEase.Cubic).GetValue(0.25f), 5);

            var world = GameApplication.Instance.World;
            var chest = world.Root.AddGameObject("Chest");
            var completed = new List<object>();
            // After 15 frames X is checked to lie between 4 and 6, near half of its target of 10.
            // After 35 frames the tween must have reached its target and passed "arrived" to
            // OnComplete exactly once.
            CinematicTween.To(chest, 500, new CinematicTween.Args { Position = new Vector3(10, 0, -4), Ease = Quad.EaseInOut, OnComplete = (t, p) => completed.Add(p), OnCompleteParam = "arrived" });
            Frames(15);
            Assert.InRange(chest.LocalPosition.X, 4, 6);
            Frames(20);
            Assert.Equal(new Vector3(10, 0, -4), chest.LocalPosition);
            Assert.Equal(new object[] { "arrived" }, completed);

            // A new tween on the same object takes over from the running one.
            CinematicTween.To(chest, 500, new CinematicTween.Args { Position = Vector3.Zero });
            // The second tween on the chest sets only Scale. The position staying at (10, 0, -4)
            // shows that the earlier move to zero was dropped.
            CinematicTween.To(chest, 100, new CinematicTween.Args { Scale = new Vector3(2, 2, 2) });
            Frames(10);
            Assert.Equal(new Vector3(2, 2, 2), chest.LocalScale);
            Assert.Equal(new Vector3(10, 0, -4), chest.LocalPosition);
        }

        [Fact]
        public void ReferenceMaterialsConfigureTheMaterialsTheyNameThroughTheRemapper()
        {
            var world = GameApplication.Instance.World;
            var remapper = world.Root.AddGameObject("Level").AddComponent<MaterialRemapperComponent>();
            remapper.MaterialRemapList = new List<MaterialRemapperComponent.MaterialMap>
            {
                new MaterialRemapperComponent.MaterialMap { BaseMaterialName = "Wall", MappedMaterialName = "Wall_Night" },
                new MaterialRemapperComponent.MaterialMap { BaseMaterialName = "wall", MappedMaterialName = "Wall_Day" },
            };
            // "WALL" matches both maps. The result is the first one in list order, so matching
            // ignores case.
            Assert.Equal("Wall_Night", remapper.GetRemappedMaterialName("WALL"));
            // A name with no map gives null.
            Assert.Null(remapper.GetRemappedMaterialName("Floor"));

            // The reference material of the remapped name sets the states of the level's material.
            var night = world.Root.AddGameObject("Wall_Night").AddComponent<RefMaterialComponent>();
            night.CommonStateData = new RefMaterialComponent.CommonStateInfo { DepthWriteEnabled = false, CullMode = CullMode.None };
            var wall = remapper.GameObject.AddGameObject("WallMesh").AddComponent<MaterialComponent>();
            wall.Name = "Wall";
            var floor = remapper.GameObject.AddGameObject("FloorMesh").AddComponent<MaterialComponent>();
            floor.Name = "Floor";
            // One frame is run before the refresh, and only then are the states checked.
            MainLoop.Frame();
            RefMaterialComponent.RefreshAllWorldMaterials(world);
            // The wall maps to Wall_Night and takes its states. The floor has no map and keeps
            // depth writes and back-face culling.
            Assert.False(wall.DepthWriteEnabled);
            Assert.Equal(CullMode.None, wall.CullMode);
            Assert.True(floor.DepthWriteEnabled);
            Assert.Equal(CullMode.Back, floor.CullMode);
        }
    }
}
