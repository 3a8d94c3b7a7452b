using System;
using System.Collections.Generic;
using System.Linq;
using Ixtarex.Casper.Animation;
using Ixtarex.Casper.Utility;
using Ixtarex.Engine;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Text;
using Ixtarex.Logs;
using SharedComponents.UserInterface.Diagnostics;
using SharedComponents.UserInterface.Diagnostics.Console;
using SharedComponents.UserInterface.Diagnostics.ControlPanel;
using SharedComponents.UserInterface.Diagnostics.DebugRender;
using SharedComponents.UserInterface.Diagnostics.SWFController;
using SharedComponents.UserInterface.Diagnostics.Stats;
using SharedComponents.UserInterface.Diagnostics.VariableStats;
using SharedComponents.UserInterface.Diagnostics.VirtualController;
using SharedComponents.UserInterface.Diagnostics.Watermark;
using SharedComponents.UserInterface.Diagnostics.WorldExplorer;
using Xunit;

namespace Tests.SharedComponents
{
    /// <summary>The debug tools on a level's Flash stage, started as the engine starts components.</summary>
    public class DiagnosticsTests : IDisposable
    {
        private readonly World world;
        private readonly SWFComponent swf;

        public DiagnosticsTests()
        {
            MainLoop.Start(MainLoop.ModeType.UI, new string[0], false);
            // The debug tools start enabled where the server allows cheats (the game sets this on its handshake).
            DebugComponent.EnabledOnStart = true;
            world = GameApplication.Instance.World;
            swf = world.Root.AddGameObject("UI").AddComponent<SWFComponent>();
        }

        public void Dispose()
        {
            if (DebugComponent.MenuStack.Top != null)
                DebugComponent.MenuStack.PopAll();
            Tween.KillAll();
            ProgressTimer.KillAll();
            MainLoop.Quit();
        }

        /// <summary>The text of every visible text field on the stage, as the stand-in renderer prints it.</summary>
        private string Shown()
        {
            var texts = new List<string>();
            void Walk(DisplayObject o)
            {
                if (!o.Visible)
                    return;
                if (o is Textfield tf)
                    texts.Add(tf.Text);
                if (o is DisplayObjectContainer c)
                    foreach (var child in c.Children)
                        Walk(child);
            }
            Walk(swf.Stage);
            return string.Join("\n", texts);
        }

        private static void Frames(int count)
        {
            for (int i = 0; i < count; i++)
                MainLoop.Frame();
        }

        [Fact]
        public void TheConsoleShowsTheEngineLogFilteredByLevel()
        {
            var console = swf.GameObject.AddComponent<ConsoleLoggerComponent>();
            Frames(1);
            Assert.False(console.Visible);
            Ixtarex.Log.Info("before the console");

            // Its toggle key makes it visible: the console menu goes on the debug menu stack.
            console.Visible = true;
            Frames(2);
            var menu = Assert.IsType<ConsoleLogMenu>(DebugComponent.MenuStack.Top);
            Assert.Same(swf.Stage, menu.Parent);
            Ixtarex.Log.Info("level loaded");
            Ixtarex.Log.Warning("low memory");
            Assert.Contains("level loaded", Shown());
            Assert.Contains("low memory", Shown());
            Assert.DoesNotContain("before the console", Shown());

            // Unticking WARNING shows the saved entries again without the warnings.
            menu.consoleViewer.TapCheckBoxByLevel(LogLevel.Warning);
            Assert.Contains("level loaded", Shown());
            Assert.DoesNotContain("low memory", Shown());
            menu.consoleViewer.TapCheckBoxByLevel(LogLevel.Warning);
            Assert.Contains("low memory", Shown());

            // With every level unticked the console shows nothing, old or new.
            foreach (var level in new[] { LogLevel.Info, LogLevel.Debug, LogLevel.Warning, LogLevel.Error, LogLevel.Fatal, LogLevel.Off, LogLevel.Verbose })
                menu.consoleViewer.TapCheckBoxByLevel(level);
            Ixtarex.Log.Error("disk full");
            Assert.DoesNotContain("level loaded", Shown());
            Assert.DoesNotContain("disk full", Shown());
            menu.consoleViewer.TapCheckBoxByLevel(LogLevel.Error);
            Assert.Contains("disk full", Shown());

            console.Visible = false;
            Frames(2);
            Assert.Null(DebugComponent.MenuStack.Top);
            Assert.DoesNotContain("level loaded", Shown());
        }

        [Fact]
        public void TheConsoleKeepsItsRecentLinesPastItsCapAndTakesLinesLoggedBeforeItIsShown()
        {
            // A console viewer takes what is logged before it is on the stage.
            var logger = new ConsoleLogger(-1).Register(Ixtarex.Log.Settings.AddLogger);
            new ConsoleViewer(logger);
            Ixtarex.Log.Info("logged while hidden");
            Ixtarex.Log.Settings.RemoveLogger(logger);

            var console = swf.GameObject.AddComponent<ConsoleLoggerComponent>();
            Frames(1);
            console.Visible = true;
            Frames(2);
            // Past its cap of 2000 lines the console drops its oldest lines, not all of them.
            for (int i = 0; i < 2010; i++)
                Ixtarex.Log.Info("line " + i);
            var shown = Shown();
            Assert.Contains("line 2009", shown);
            Assert.Contains("line 1500\n", shown);
            Assert.DoesNotContain("line 5\n", shown);
            console.Visible = false;
            Frames(2);
        }

        [Fact]
        public void TheVirtualControllerRunsTheActionsBoundToTheTapsAndKeysItSees()
        {
            var pad = swf.GameObject.AddComponent<VirtualControllerComponent>();
            Frames(1);
            Assert.True(pad.Visible);
            var fired = new List<string>();
            Action jump = () => fired.Add("jump");
            VirtualController.Instance.Bind(jump, InputManager.Key.KeyQ, "048");
            // The engine hands each input event to DebugComponent's hook (InputHook of 009 is a shell here).
            var hook = typeof(DebugComponent).GetMethod("ProcessInput", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
            void Send(InputEvent e) => Assert.False((bool)hook.Invoke(pad, new object[] { e }));
            void Tap(short x, short y)
            {
                // A tap comes as a touch that begins and ends at one point; it adds one zone to the sequence.
                Send(new TouchPadEvent(InputManager.InputEventType.Touchpad_Began, 1, x, y));
                Send(new TouchPadEvent(InputManager.InputEventType.Touchpad_Ended, 1, x, y));
            }
            try
            {
                // Taps in screen zones 0 (top left), 4 (middle) then 8 (bottom right) make the bound sequence "048".
                Tap(10, 10);
                Tap(640, 360);
                Assert.Empty(fired);
                Tap(1270, 710);
                Assert.Equal(new[] { "jump" }, fired);
                Send(new KeyboardEvent(InputManager.InputEventType.Key_Pressed, InputManager.Key.KeyQ));
                Assert.Equal(2, fired.Count);

                // Its toggle key hides it: then its keys and taps no longer drive the actions.
                Send(new KeyboardEvent(InputManager.InputEventType.Key_Pressed, InputManager.Key.L));
                Assert.False(pad.Visible);
                Send(new KeyboardEvent(InputManager.InputEventType.Key_Pressed, InputManager.Key.KeyQ));
                Tap(10, 10);
                Tap(640, 360);
                Tap(1270, 710);
                Assert.Equal(2, fired.Count);
            }
            finally
            {
                VirtualController.Instance.Unbind(jump);
            }
        }

        [Fact]
        public void TheWatermarkShowsWhatIsLoggedToIt()
        {
            WatermarkLogger.Instance.Log("Revision: 12");
            var watermark = swf.GameObject.AddComponent<WatermarkComponent>();
            Frames(1);
            Assert.True(watermark.Visible);
            Assert.Contains("Revision: 12", Shown());
            var strip = swf.Stage.Children.OfType<Watermark>().Single();
            Assert.Equal(0, strip.Y);

            WatermarkLogger.Instance.Log("Build: 34");
            Assert.Contains("Build: 34", Shown());
            Assert.DoesNotContain("Revision: 12", Shown());

            // It stays on top of what is added after it.
            swf.Stage.AddChild(new MovieClip());
            Assert.Same(strip, swf.Stage.GetChildAt(swf.Stage.NumChildren - 1));

            watermark.Visible = false;
            Assert.DoesNotContain("Build: 34", Shown());
            watermark.Alignment = Watermark.Position.Bottom;
            watermark.Visible = true;
            Assert.True(strip.Y > Stage.StageHeight / 2);
        }

        [Fact]
        public void TheControlPanelShowsOnTheDebugStackAndTheSwfControllerHidesTheStage()
        {
            var panel = swf.GameObject.AddComponent<ControlPanelComponent>();
            var controller = swf.GameObject.AddComponent<SWFControllerComponent>();
            // A level may set it before the controller has found its stage.
            controller.InteractiveWhenHidden = false;
            Frames(1);
            Assert.True(controller.Visible);
            Assert.Equal(1, swf.Stage.Alpha);

            panel.Visible = true;
            Frames(2);
            Assert.True(panel.Visible);
            Assert.Same(ControlPanel.Instance, DebugComponent.MenuStack.Top);

            panel.Visible = false;
            Frames(2);
            Assert.False(panel.Visible);
            Assert.Null(DebugComponent.MenuStack.Top);

            // Hidden, the SWF controller leaves the stage in place but transparent and untouchable.
            controller.Visible = false;
            Assert.Equal(0, swf.Stage.Alpha);
            Assert.False(swf.Stage.MouseEnabled);
            controller.InteractiveWhenHidden = true;
            Assert.True(swf.Stage.MouseEnabled);
        }

        [Fact]
        public void TheWorldExplorerListsTheWorldsObjectsAndComponents()
        {
            world.Root.AddGameObject("Arena").AddGameObject("Voice").AddComponent<global::Game.Debug.SoundDebugComponent>();
            var explorer = swf.GameObject.AddComponent<WorldExplorerComponent>();
            Frames(1);
            explorer.Visible = true;
            Frames(2);
            Assert.True(explorer.Visible);
            Assert.Contains("Voice.Voice", Shown());

            explorer.Visible = false;
            Frames(2);
            Assert.DoesNotContain("Voice.Voice", Shown());
        }

        [Fact]
        public void DebugDrawBuildsItsShapesAsMeshTriangles()
        {
            var grid = world.Root.AddGameObject("Grid");
            var draw = grid.AddComponent<DebugDrawComponent>();
            draw.InitDrawing("Tracking Grid");
            Assert.Same(grid, draw.debugMeshObj.Parent);

            // A filled box is twelve triangles around its centre.
            draw.RenderType = DebugDrawComponent.RenderTypeEnum.Fill;
            draw.AddBox(new Vector3(0, 0, 0), new Vector3(10, 20, 30));
            draw.FinaliseData();
            var part = Assert.IsType<MeshPart<DebugDrawComponent.DebugPoint>>(Assert.Single(draw.meshComponent.Parts));
            Assert.Equal(36, part.Vertices.Length);
            Assert.Equal(Ixtarex.Templates.PrimitiveType.TriangleList, part.PrimitiveType);
            Assert.Equal(12, part.PrimitiveCount);
            Assert.Equal(-5, part.Vertices.Min(p => p.Position.X));
            Assert.Equal(5, part.Vertices.Max(p => p.Position.X));
            Assert.Equal(15, part.Vertices.Max(p => p.Position.Z));
            draw.ClearData();
            draw.FinaliseData();
            Assert.Empty(Assert.IsType<MeshPart<DebugDrawComponent.DebugPoint>>(Assert.Single(draw.meshComponent.Parts)).Vertices);

            // In screen space an outlined and filled box is two fill triangles and four lines of
            // two triangles each.
            var hud = grid.AddComponent<DebugDrawScreenSpaceComponent>();
            hud.InitDrawing("Hud");
            hud.RenderType = DebugDrawScreenSpaceComponent.RenderTypeEnum.OutlineAndFill;
            hud.LineWidthScale = 1;
            hud.AddBox(50, 50, 20, 10);
            hud.FinaliseData();
            var screen = Assert.IsType<MeshPart<DebugDrawScreenSpaceComponent.DebugPoint>>(Assert.Single(hud.meshComponent.Parts));
            Assert.Equal(30, screen.Vertices.Length);
            Assert.Equal(10, screen.PrimitiveCount);
            Assert.Equal(40, screen.Vertices.Min(p => p.Position.X));
            Assert.Equal(55, screen.Vertices.Max(p => p.Position.Y), 2);

            // Sides are kept between 3 and 72: two asked for make a triangle fan of three.
            hud.ClearData();
            hud.RenderType = DebugDrawScreenSpaceComponent.RenderTypeEnum.Fill;
            hud.AddNSided(0, 0, 10, 10, 2);
            Assert.Equal(3 * 4, hud.screenSpacePoints.Count);
        }

        [Fact]
        public void StatsShowTheWorldsFrameRateAndTheLinesOfOneCategoryAtATime()
        {
            var stats = swf.GameObject.AddComponent<StatsComponent>();
            Frames(1);
            stats.Visible = true;
            Stats.Instance.Log("Bots: 3", "bots", category: "ai");
            Frames(2);
            Assert.Contains("FPS: " + world.RenderStats.FPS, Shown());
            Assert.Contains("Draw Calls: 0", Shown());
            Assert.DoesNotContain("Bots: 3", Shown());

            // One category at a time, in the order first logged (the game may have logged others before).
            do
                Stats.Instance.ToggleCategory();
            while (Stats.Instance.Category != "ai");
            Frames(1);
            Assert.Contains("Bots: 3", Shown());
            Assert.DoesNotContain("FPS", Shown());
            while (Stats.Instance.Category != null)
                Stats.Instance.ToggleCategory();

            stats.Visible = false;
            Assert.DoesNotContain("Draw Calls", Shown());
        }

        [Fact]
        public void VariableStatsGraphTheSamplesOfEachFrame()
        {
            var stats = swf.GameObject.AddComponent<VariableStatsComponent>();
            Frames(1);
            stats.Visible = true;
            var panel = VariableStats.Instance;
            Assert.Same(swf.Stage, panel.Parent);
            var speed = panel.RegisterGraph(VariableStats.GraphType.GraphType_Float, "speed");
            VariableStats.AddSample(speed, 3f);
            Frames(1);
            VariableStats.AddSample(speed, 7f);
            Frames(1);
            Assert.Contains("speed", Shown());
            Assert.Contains("7", Shown());

            // Each frame redraws the panel from scratch: its lines are those of this frame only.
            var background = panel.Children.OfType<MovieClip>().First();
            int lines = background.Graphics.Lines.Count;
            Assert.True(lines > 0);
            Frames(1);
            Assert.Equal(lines, background.Graphics.Lines.Count);

            stats.Visible = false;
            Assert.Null(panel.Parent);
        }
    }
}
