/*
 * Tests that sprite components turn their settings into geometry, material values and render
 * commands on OnBeforeRender. Settings are written through IFastAccess slot indices. Each test
 * then reads the built quad, the material properties and the commands added to a RenderInfo. The
 * nine-slice test also shows that changing scaled bounds rebuilds the vertices at once.
 */
using System;
using System.Linq;
using Ixtarex.Aspects;
using Ixtarex.Engine;
using Ixtarex.Engine.UI.Flash.Geom;
using Xunit;

namespace Tests.Engine
{
    public class SpriteTests : IDisposable
    {
        private readonly World world = new World(null, false, false);

        public void Dispose()
        {
            world.Dispose();
        }

        [Fact]
        public void SpriteBuildsItsQuadAndMaterialValuesFromItsSettings()
        {
            var flare = world.Root.AddGameObject(null, "Flare");
            flare.LocalPosition = new Vector3(5f, 0f, 0f);
            var sprite = flare.AddComponent<SpriteComponent>();
            // Settings go in through numbered slots rather than properties; the asserts below show
            // which slot fed which value.
            var fast = (IFastAccess)sprite;
            fast.SetFastValue(0, 0, new Vector2(2f, 1f));
            fast.SetFastValue(2, 0, "Textures/flare.png");
            // An opacity of 50 comes out as a geometry alpha of 0.5, while the material keeps the
            // raw 50 under _Opacity.
            fast.SetFastValue(4, 0, 50f);

            var info = new RenderInfo();
            sprite.OnBeforeRender(info);

            var geometry = sprite.Geometry;
            Assert.Equal(0.5f, geometry.Alpha);
            Assert.Equal(50f, sprite.Properties.Values["_Opacity"]);
            Assert.Equal("Textures/flare.png", ((Texture)sprite.Properties.Values["_MainTex"]).Name);
            // One sprite yields two render commands, both using the no-depth-test sprite material.
            Assert.Equal(2, info.Commands.Count);
            Assert.All(info.Commands, c => Assert.Equal("Sprite3_NoDepthTest", c.Material.Name));
            // The world matrix translation equals the object's local position because its parent
            // is the root.
            Assert.Equal(new Vector3(5f, 0f, 0f), ((RenderContext.UniformData)info.Commands[0].UserData).World.Translation);

            // Facing the camera, the quad turns about its centre by its orientation.
            fast.SetFastValue(5, 0, true);
            // A 2 by 1 quad turned 90 degrees about its centre has half extents 0.5 and 1, which
            // the two max checks below expect.
            fast.SetFastValue(6, 0, Angle.FromDegrees(90f));
            fast.SetFastValue(7, 0, true);
            sprite.OnBeforeRender(new RenderInfo());
            Assert.Equal(0.5f, geometry.Vertices.Max(v => v.X), 5);
            Assert.Equal(1f, geometry.Vertices.Max(v => v.Y), 5);
        }

        [Fact]
        public void AFlatSpriteWithItsDefaultSettingsDraws()
        {
            var sprite = world.Root.AddGameObject(null, "Decal").AddComponent<SpriteComponent>();
            var info = new RenderInfo();
            sprite.OnBeforeRender(info);
            // With nothing set, the quad still has its 4 vertices and draws.
            Assert.Equal(4, sprite.Geometry.Length);
            Assert.Equal(2, info.Commands.Count);
        }

        [Fact]
        public void NineSliceDrawsOnlyOnceItsSlicesAreShown()
        {
            var panel = world.Root.AddGameObject(null, "Panel");
            var slices = panel.AddComponent<NineSliceSpriteComponent>();
            var fast = (IFastAccess)slices;
            fast.SetFastValue(0, 0, new Vector2(100f, 60f));

            var info = new RenderInfo();
            slices.OnBeforeRender(info);
            // Until slot 15 is set, no commands are added.
            Assert.Empty(info.Commands);

            fast.SetFastValue(15, 0, null);
            // The same RenderInfo is reused; it was empty, so the count below is only this call's
            // commands.
            slices.OnBeforeRender(info);
            // For width 100 the first row's X edges fall at 0, 20, 80 and 100.
            Assert.Equal(new[] { 0f, 20f, 80f, 100f }, slices.Geometry.Vertices.Take(4).Select(v => v.X));
            Assert.Equal(2, info.Commands.Count);
            Assert.All(info.Commands, c => Assert.Equal(int.MaxValue, c.Mask));

            slices.HorizontalScaledBounds = new Vector2(30f, 70f);
            // No new OnBeforeRender runs here, so setting HorizontalScaledBounds rebuilds the
            // vertices at once; bounds 30 and 70 give edges 0, 30, 70 and 100.
            Assert.Equal(new[] { 0f, 30f, 70f, 100f }, slices.Geometry.Vertices.Take(4).Select(v => v.X));
        }
    }
}
