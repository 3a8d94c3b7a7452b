/*
 * Checks that the light manager and the environment write their state into material global
 * parameters. Each test builds objects under the root of a world, runs an update or calls the
 * component directly, and then reads the globals back.
 */
using System;
using Game;
using Ixtarex.Components;
using Ixtarex.Engine;
using Xunit;

namespace Tests.Game
{
    /// <summary>Lighting and fog of the level: each reacts to what it names, into the shaders' global parameters.</summary>
    public class AmbienceTests : IDisposable
    {
        private readonly World world = new World(null, false, false);

        public void Dispose()
        {
            world.Dispose();
        }

        /// <summary>
        /// Reads back the current value of a global shader parameter.
        /// </summary>
        private static object Global(string name) => Material.GetGlobalParameter(name).Value;

        [Fact]
        public void LightManagerUploadsTheLevelLightsAndTheSunAndRelistsWhenALightIsAdded()
        {
            var level = world.Root.AddGameObject("Level");
            var sun = level.AddGameObject("Sun").AddComponent<DirectionalLightComponent>();
            sun.LightColor = new Color(1f, 0.5f, 0f, 1f);
            sun.LightIntensity = 2f;
            level.AddComponent<ShadowMapComponent>().Light = sun;
            var lamp = level.AddGameObject("Lamp").AddComponent<PointLightComponent>();
            lamp.LightColor = new Color(0f, 1f, 0f, 1f);
            lamp.LightRadius = 3f;
            lamp.GameObject.WorldPosition = new Vector3(1, 2, 3);
            var manager = level.AddComponent<LightManagerComponent>();
            // One world update lets the new components take effect before the globals are read.
            world.Update(0.1);

            // Outside the lightmap editing technique only the sun is sent.
            Assert.Equal(new Color(2f, 1f, 0f, 2f), Global("SunlightColor"));
            manager.OnEditorUpdate();
            Assert.Null(Global("OmniCount"));

            world.GetTechniqueMapManager().Current = "EditLightmaps.Editor";
            manager.OnEditorUpdate();
            Assert.Equal(1, Global("OmniCount"));
            // Seven floats per point light: colour 0, 1, 0, then radius 3, then position 1, 2, 3.
            Assert.Equal(new float[] { 0, 1, 0, 3, 1, 2, 3 }, (float[])Global("OmniData"));
            Assert.Equal(6, ((float[])Global("DirectionalData")).Length);

            // The added light is listed once it is active (the next frame).
            level.AddGameObject("Lamp 2").AddComponent<PointLightComponent>();
            // The new lamp only counts after an update, so without this the count would stay 1.
            world.Update(0.1);
            manager.OnEditorUpdate();
            Assert.Equal(2, Global("OmniCount"));
        }

        [Fact]
        public void EnvironmentSendsFogOnlyOverARealSpan()
        {
            var environment = world.Root.AddGameObject("Env").AddComponent<EnvironmentComponent>();
            environment.Fog = true;
            environment.FogColor = new Color(1f, 1f, 1f, 0.5f);
            environment.FogNear = 10f;
            environment.FogFar = 50f;
            environment.FogNearAlpha = 0.2f;
            environment.FogFarAlpha = 1f;
            environment.OnUpdate();
            // 0.025 is 1 over the span of 40 between near and far. The last two values equal the
            // near and far alphas times the fog colour's alpha of 0.5.
            Assert.Equal(new Vector4(10f, 0.025f, 0.1f, 0.5f), Global("FogArgs"));
            // With no sun the light points straight down, unlit.
            Assert.Equal(new Vector4(0, -1, 0, 0), Global("SunlightDirection"));

            // A span of 0.0005 does not count as real, so the fog arguments go out as zero.
            environment.FogFar = 10.0005f;
            environment.OnUpdate();
            Assert.Equal(new Vector4(0, 0, 0, 0), Global("FogArgs"));
        }
    }
}
