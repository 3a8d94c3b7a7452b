using System;
using System.Collections.Generic;
using System.Linq;
using Ixtarex.Engine;
using SharedComponents.Component;
using SharedComponents.UserInterface;
using SharedComponents.Utility;
using Xunit;

namespace Tests.SharedComponents
{
    public class CurveTests : IDisposable
    {
        private readonly World world = new World(null, false, false);

        public void Dispose()
        {
            world.Dispose();
        }

        private static void Near(Vector3 expected, Vector3 actual)
        {
            Assert.True(Vector3.Distance(expected, actual) < 1e-3f, $"expected {expected}, got {actual}");
        }

        [Fact]
        public void ABallisticCurveFollowsTheProjectileThatTheAimIndicatorPredicts()
        {
            var curve = world.Root.AddGameObject("Aim").AddComponent<BezierCurve>();

            // Launched at (10, 10, 0) under a gravity of -10 for 2 s: at 1 s it is at (10, 5, 0),
            // at 0.5 s at (5, 3.75, 0), and it lands at (20, 0, 0).
            BallisticToBezierCurve.CreatCurveFromTrajectory(new Vector3(0, 0, 0), new Vector3(10, 10, 0), -10, 2, curve);
            Assert.Equal(2, curve.Elements.Count);
            Near(new Vector3(0, 0, 0), curve.GetPointLocal(0));
            Near(new Vector3(5, 3.75f, 0), curve.GetPointLocal(0.25f));
            Near(new Vector3(10, 5, 0), curve.GetPointLocal(0.5f));
            Near(new Vector3(20, 0, 0), curve.GetPointLocal(1));
            Near(new Vector3(10, 10, 0) / Vector3.Distance(Vector3.Zero, new Vector3(10, 10, 0)), curve.GetDirectionLocal(0));
        }

        [Fact]
        public void TheCurveSharesTimeEquallyBetweenItsSegments()
        {
            var curve = world.Root.AddGameObject("Path").AddComponent<BezierCurve>();
            curve.Elements = new List<BezierCurveElement>
            {
                new BezierCurveElement { Point = new Vector3(0, 0, 0) },
                new BezierCurveElement { Point = new Vector3(10, 0, 0) },
                new BezierCurveElement { Point = new Vector3(10, 30, 0) },
            };

            // Two straight segments, each half of the time whatever its length.
            Near(new Vector3(5, 0, 0), curve.GetPointLocal(0.25f));
            Near(new Vector3(10, 15, 0), curve.GetPointLocal(0.75f));
            Near(new Vector3(10, 30, 0), curve.GetPointLocal(1));
            Assert.Equal(40, curve.CalculateLength(8), 3);

            // Looped, a third segment runs back to the first point.
            curve.Loop = true;
            Near(new Vector3(10, 30, 0), curve.GetPointLocal(2f / 3));
            Near(new Vector3(5, 15, 0), curve.GetPointLocal(5f / 6));

            // One point makes no segment.
            curve.Loop = false;
            curve.Elements = new List<BezierCurveElement> { new BezierCurveElement { Point = new Vector3(1, 2, 3) } };
            Near(Vector3.Zero, curve.GetPointLocal(0.5f));
            Assert.Equal(0, curve.CalculateLength(4));
        }

        [Fact]
        public void CinematicEventsAndCallsRunOnceUntilTheirFlagIsReset()
        {
            var go = world.Root.AddGameObject("Cinematic");
            var evt = go.AddComponent<CinematicEvent>();
            int fired = 0;
            evt.OnCinematicEvent += (s, e) => fired++;
            evt.FireEvent = true;
            evt.FireEvent = true;
            Assert.Equal(1, fired);
            evt.FireEvent = false;
            evt.FireEvent = true;
            Assert.Equal(2, fired);

            // The home's hologram: its hide fades its lines for half a second, then sets its object's state (off by default).
            var hologram = world.Root.AddGameObject("Hologram").AddComponent<TORBELIX.MainMenu.HologramAnimatorComponent>();
            hologram.HoloLines = hologram.GameObject.AddGameObject("Lines").AddComponent<SpriteComponent>();
            void Frames(int n)
            {
                for (int i = 0; i < n; i++)
                    MainLoop.Frame();
            }
            MainLoop.Start(MainLoop.ModeType.UI, new string[0], false);
            try
            {
                // A call takes the method's default arguments; methods that need arguments are not offered. Set again
                // while it is set, it does not run again (a second hide would start its half second over).
                var call = go.AddComponent<CinematicFunctionCall>();
                call.TargetClass = hologram;
                Assert.Contains("HideHolo", call.FunctionList.Keys);
                Assert.DoesNotContain("Animate", call.FunctionList.Keys);
                call.FunctionName = "HideHolo";
                call.CallFuncion = true;
                Frames(20);
                call.CallFuncion = true;
                Frames(12);
                Assert.False(hologram.GameObject.Enabled);

                // A complex call passes typed values, read from their text.
                var complex = go.AddComponent<ComplexCinematicFunctionCall>();
                complex.TargetClass = hologram;
                complex.FunctionSignatue = Assert.Single(complex.FunctionList.Keys, k => k.StartsWith("HideHolo("));
                complex.ParameterList.Single().Value = "true";
                complex.CallFuncion = true;
                Frames(32);
                Assert.True(hologram.GameObject.Enabled);

                // A number is read with a decimal point, whatever the device's language.
                var culture = System.Globalization.CultureInfo.CurrentCulture;
                System.Globalization.CultureInfo.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
                try
                {
                    complex.ParameterList.Single().Value = "0.5";
                    Assert.Equal(0.5f, complex.ParameterList.Single().GetAsValue<float>());
                }
                finally
                {
                    System.Globalization.CultureInfo.CurrentCulture = culture;
                }
            }
            finally
            {
                MainLoop.Quit();
            }
        }

        [Fact]
        public void TheWorldEventsExposerTellsScriptsOfTheFirstFlashSafeUpdate()
        {
            var exposer = world.Root.AddGameObject("Events").AddComponent<WorldEventsExposer>();
            var events = new List<string>();
            exposer.OnStartEvent += (s, e) => events.Add("start");
            exposer.OnUpdateEvent += (s, e) => events.Add("update");
            exposer.OnFlashSafeStartEvent += (s, e) => events.Add("flash");
            for (int i = 0; i < 3; i++)
                world.Update(0.016);
            Assert.Equal(new[] { "start", "update", "update", "flash", "update" }, events);
        }

        [Fact]
        public void TheCameraControllerFollowsTheCurrentCamera()
        {
            var home = world.Root.AddGameObject("Home");
            var controller = home.AddComponent<CameraControllerComponent>();
            var main = home.GetChildByName("Main Camera").GetComponent<CameraComponent>();
            var wide = world.Root.AddGameObject("Wide").AddComponent<CameraComponent>();
            wide.GameObject.WorldPosition = new Vector3(0, 10, -20);
            wide.FOV = Angle.FromRadians(1.2f);
            var close = world.Root.AddGameObject("Close").AddComponent<CameraComponent>();
            close.GameObject.WorldPosition = new Vector3(2, 1, 3);

            // The first camera is taken at once, lens and all; the main camera is the world's.
            controller.CurrentCamera = wide;
            world.Update(0.016);
            Assert.Equal(new Vector3(0, 10, -20), main.GameObject.WorldPosition);
            Assert.Equal(1.2f, main.FOV.Radians);
            Assert.True(main.Main);
            Assert.Same(main, world.MainCamera);

            // A later one is reached by a tween, on the UI clock.
            MainLoop.Start(MainLoop.ModeType.UI, new string[0], false);
            try
            {
                controller.SetCamera(close, 200);
                Assert.Equal(new Vector3(0, 10, -20), main.GameObject.WorldPosition);
                for (int i = 0; i < 20; i++)
                    MainLoop.Frame();
                Near(new Vector3(2, 1, 3), main.GameObject.WorldPosition);
            }
            finally
            {
                MainLoop.Quit();
            }
        }

        [Fact]
        public void AMeshAnchorPutsItsObjectUnderTheNamedBone()
        {
            var character = world.Root.AddGameObject("Character");
            var hand = character.AddGameObject("Spine").AddGameObject("Hand_R");
            var sword = world.Root.AddGameObject("Sword");
            var anchor = sword.AddComponent<MeshAnchor>();
            anchor.BoneName = "Hand_R";
            anchor.TargetMeshParent = character;
            world.Update(0.016);
            Assert.Same(hand, sword.Parent);

            // A bone that is not there leaves the object where it is.
            var shield = world.Root.AddGameObject("Shield");
            var missing = shield.AddComponent<MeshAnchor>();
            missing.BoneName = "Hand_L";
            missing.TargetMeshParent = character;
            world.Update(0.016);
            Assert.Same(world.Root, shield.Parent);
        }

        [Fact]
        public void TheCurveRendererBuildsFourStripsAlongTheCurve()
        {
            var aim = world.Root.AddGameObject("Aim");
            var curve = aim.AddComponent<BezierCurve>();
            BallisticToBezierCurve.CreatCurveFromTrajectory(Vector3.Zero, new Vector3(10, 10, 0), -10, 2, curve);
            aim.AddComponent<MaterialComponent>();
            var render = aim.AddComponent<BezierCurveRender>();
            render.Width = 0.5f;
            render.BezierCurve = curve;

            Assert.Equal(4, render.PartCount);
            var strip = Assert.IsType<MeshPart<GeometryFactory.GeometryVertex>>(render.Parts[0]);
            // Two vertices a section (k_meshSectionCount + 1 sections), each pair Width apart
            // around the curve; a strip of n vertices is n - 2 triangles.
            Assert.Equal(0, strip.Vertices.Length % 2);
            Assert.Equal(strip.Vertices.Length - 2, strip.PrimitiveCount);
            var first = (strip.Vertices[0].Position + strip.Vertices[1].Position) / 2;
            Assert.True(Vector3.Distance(first, curve.GetPointLocal(0.001f)) < 0.5f);
            Assert.Equal(0.5f, Vector3.Distance(strip.Vertices[0].Position, strip.Vertices[1].Position), 3);

            // The visible part can be cut short: fewer sections.
            render.MaxLimit = 0.5f;
            var half = Assert.IsType<MeshPart<GeometryFactory.GeometryVertex>>(render.Parts[0]);
            Assert.True(half.Vertices.Length < strip.Vertices.Length);
            Assert.Equal(4, render.PartCount);

            // A straight curve has no bend, yet its tube is as wide.
            curve.Elements = new List<BezierCurveElement> { new BezierCurveElement { Point = Vector3.Zero }, new BezierCurveElement { Point = new Vector3(10, 0, 0) } };
            render.Reload();
            var straight = Assert.IsType<MeshPart<GeometryFactory.GeometryVertex>>(render.Parts[0]);
            Assert.Equal(0.5f, Vector3.Distance(straight.Vertices[0].Position, straight.Vertices[1].Position), 3);
        }

        [Fact]
        public void ASpriteProjectorGivesTheScreenRectangleOfItsObject()
        {
            // The home's projector answers the home menu's request with its sprite's place.
            world.Root.AddGameObject("Camera").AddComponent<CameraComponent>().Main = true;
            var marker = world.Root.AddGameObject("Chest").AddComponent<TORBELIX.MainMenu.HomeSpriteProjectorComponent>();
            marker.SpriteName = "btnChest0";
            marker.GameObject.WorldPosition = new Vector3(0, 0, 10);
            marker.Width = 2;
            marker.Height = 2;
            world.Update(1.0 / 60);
            var bridge = BridgeComponent.GetBridge<global::UserInterface.MainBridgeComponent>(world);
            var projections = new Dictionary<string, SpriteProjectorComponent.Projection>();
            bridge.SpriteProjectionProvided += (name, projection) => projections[name] = projection;
            SpriteProjectorComponent.Projection Projected()
            {
                bridge.RequestSpriteProjections();
                return projections["btnChest0"];
            }
            var screen = RenderTarget.ScreenRenderTarget;

            // Straight ahead, it is at the middle of the screen.
            var near = Projected();
            Assert.Equal(screen.Width / 2f, near.screenCoordinates.X, 1);
            Assert.Equal(screen.Height / 2f, near.screenCoordinates.Y, 1);
            Assert.True(near.width > 0 && near.height > 0);

            // Twice as far, half as large; twice as wide, twice as wide on screen.
            marker.GameObject.WorldPosition = new Vector3(0, 0, 20);
            Assert.Equal(near.width / 2, Projected().width, 1);
            marker.Width = 4;
            Assert.Equal(near.width, Projected().width, 1);
            Assert.Equal(near.height / 2, Projected().height, 1);
        }
    }
}
