/*
 * Pushes scene lighting into global shader parameters. The shadow-casting sun's direction and
 * color are sent on start, on activation, on property changes and on every editor update. Point
 * and directional light data is rebuilt only in editor updates, only while the
 * "EditLightmaps.Editor" technique is current, and only when the mustListLights flag is set. The
 * flag starts true, is set again on activation, and is set whenever any LightComponent is added to
 * or removed from the world, through handlers attached in OnCreate and detached in OnDestroy.
 */
using System.Collections.Generic;
using System.Linq;
using Ixtarex.Aspects;
using Ixtarex.Engine;
using Ixtarex.Util;

namespace Game
{
    public class LightManagerComponent : Component
    {
        //Omni lights: Color(R,G,B), Radius, Position(X,Y,Z)
        //Directional lights: Color(R,G,B), Direction(X,Y,Z)
        private const int c_pointLightDataStride = 3 + 3 + 1;   //Size of the data for a single light. We transfer these to shader "OmniData"
        private const int c_directionalLightDataStride = 3 + 3; //Size of the data for a single light. We transfer these to shader "DirectionalData"

        private List<PointLightComponent> m_PointLightsInLevel = new List<PointLightComponent>();
        private List<DirectionalLightComponent> m_DirectionalLightsInLevel = new List<DirectionalLightComponent>();

        /// <summary>
        /// Starts true so that the first editor update under the lightmap technique uploads the
        /// lights.
        /// </summary>
        private bool mustListLights = true;

        public LightManagerComponent() : base()
        {

        }

        public override void OnStart()
        {
            UpdateEnvTexture();
        }

        public override void OnActivate()
        {
            mustListLights = true;
            UpdateEnvTexture();
        }

        public override void OnEditorUpdate()
        {
            UpdateEnvTexture();
            // The sun parameters refresh every tick, while the light arrays refresh only when the
            // flag and technique allow.
            UpdateAllLights();
        }
        public override void OnUpdate()
        {

        }


        protected override void OnPropertyChanged(string propertyName)
        {
            base.OnPropertyChanged(propertyName);
            UpdateEnvTexture();
        }

        protected override void OnCreate()
        {
            // The same handler serves both events, because an add and a removal each call for a
            // rebuild of the light lists.
            World.AnyComponentAdded += AnyComponentChange;
            World.AnyComponentRemoved += AnyComponentChange;
        }

        protected override void OnDestroy()
        {
            World.AnyComponentAdded -= AnyComponentChange;
            World.AnyComponentRemoved -= AnyComponentChange;
        }
        private void AnyComponentChange(ComponentListItemArgs e)
        {
            // Any other component type leaves the flag unchanged.
            if (e.Component is LightComponent)
            {
                mustListLights = true;
            }
        }

        /// <summary>
        /// Passes the shadow-casting sun light's direction and color to the shaders
        /// </summary>
        private void UpdateEnvTexture()
        {
            var shadowMap = this.World.GetShadowMap();
            // With no shadow map, or no light on it, the global sun parameters keep whatever
            // values they last held.
            if (shadowMap != null) 
            {
                var light = shadowMap.Light;
                if (light != null)
                {
                    Material.GetGlobalParameter("SunlightDirection").SetValue(light.Direction);
                    // Intensity is folded into the color, so the shader receives a single
                    // premultiplied RGB value.
                    Material.GetGlobalParameter("SunlightColor").SetValue(light.LightColor * light.LightIntensity);
                }
            }
        }

        private void UpdateAllLights()
        {
            var techMap = this.World.GetTechniqueMapManager();
            // Returning here leaves mustListLights untouched, so a pending rebuild waits until the
            // lightmap technique becomes current.
            if (techMap == null || techMap.Current != "EditLightmaps.Editor")
                return;

            if (mustListLights)
            {
                // The flag is cleared before the rebuild, and the rebuild runs once per change
                // rather than once per frame.
                mustListLights = false;

                ListAllLighgtsInLevel();

                // With no point lights, this is an empty array and OmniCount is sent as 0.
                float[] pointLightData = new float[m_PointLightsInLevel.Count * c_pointLightDataStride];
                for (int ai = 0; ai < m_PointLightsInLevel.Count; ++ai)
                {
                    PointLightComponent pointLight = m_PointLightsInLevel[ai];

                    // For the second light (ai = 1), this is 7, so its color fills slots 7 to 9,
                    // its radius slot 10 and its position slots 11 to 13.
                    int arrayIndex = ai * c_pointLightDataStride;
                    //Color
                    pointLightData[arrayIndex] = pointLight.LightColor.R * pointLight.LightIntensity;
                    pointLightData[arrayIndex + 1] = pointLight.LightColor.G * pointLight.LightIntensity;
                    pointLightData[arrayIndex + 2] = pointLight.LightColor.B * pointLight.LightIntensity;
                    //Radius
                    pointLightData[arrayIndex + 3] = pointLight.LightRadius;
                    //Position
                    pointLightData[arrayIndex + 4] = pointLight.GameObject.WorldPosition.X;
                    pointLightData[arrayIndex + 5] = pointLight.GameObject.WorldPosition.Y;
                    pointLightData[arrayIndex + 6] = pointLight.GameObject.WorldPosition.Z;
                }
                // Stride, count and data are set together, which gives the shader what it needs to
                // index the flat array.
                Material.GetGlobalParameter("OmniDataStride").SetValue(c_pointLightDataStride);
                Material.GetGlobalParameter("OmniCount").SetValue(m_PointLightsInLevel.Count);
                Material.GetGlobalParameter("OmniData").SetValue(pointLightData);

                float[] directionalLightData = new float[m_DirectionalLightsInLevel.Count * c_directionalLightDataStride];
                for (int ai = 0; ai < m_DirectionalLightsInLevel.Count; ++ai)
                {
                    DirectionalLightComponent directionalLight = m_DirectionalLightsInLevel[ai];

                    int arrayIndex = ai * c_directionalLightDataStride;
                    //Color
                    directionalLightData[arrayIndex] = directionalLight.LightColor.R * directionalLight.LightIntensity;
                    directionalLightData[arrayIndex + 1] = directionalLight.LightColor.G * directionalLight.LightIntensity;
                    directionalLightData[arrayIndex + 2] = directionalLight.LightColor.B * directionalLight.LightIntensity;
                    //Direction
                    directionalLightData[arrayIndex + 3] = directionalLight.GameObject.Up.X;
                    directionalLightData[arrayIndex + 4] = directionalLight.GameObject.Up.Y;
                    directionalLightData[arrayIndex + 5] = directionalLight.GameObject.Up.Z;
                }
                Material.GetGlobalParameter("DirectionalDataStride").SetValue(c_directionalLightDataStride);
                Material.GetGlobalParameter("DirectionalCount").SetValue(m_DirectionalLightsInLevel.Count);
                Material.GetGlobalParameter("DirectionalData").SetValue(directionalLightData);
            }
        }

        private void ListAllLighgtsInLevel()
        {
            m_PointLightsInLevel.Clear();
            // Only active point lights whose usage is LEVEL_LIGHT are kept, and their enumeration
            // order decides their slots in OmniData.
            m_PointLightsInLevel = World.EnumerateActiveComponents<PointLightComponent>().Where(l => l.LightUsage == LightComponent.Usage.LEVEL_LIGHT).ToList();

            m_DirectionalLightsInLevel.Clear();
            // Directional lights are filtered the same way, and their order decides their slots in
            // DirectionalData.
            m_DirectionalLightsInLevel = World.EnumerateActiveComponents<DirectionalLightComponent>().Where(l => l.LightUsage == LightComponent.Usage.LEVEL_LIGHT).ToList();
        }
    }
}
