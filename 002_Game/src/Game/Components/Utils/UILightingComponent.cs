/*
 * Applies a set of lighting, fog and bloom values to the level when a GameBridgeComponent raises
 * UILightingRequested. Activation subscribes to the bridge found among the level components, and
 * deactivation unsubscribes and drops the reference. On a request, the handler finds the active
 * ambience manager and the level's environment and bloom components, and disables the manager if
 * there is one. It then copies this component's properties into a ZoneData and passes it to
 * CopyZoneToScene.
 */
using Ixtarex.Components;
using Ixtarex.Components.Utils;
using Ixtarex.Engine;
using System.Linq;
using UserInterface;

namespace Game.Components.Utils
{
    [Component("UI/Home/UILighting"), KeepInHeadlessMode(false)]
    public class UILightingComponent : Ixtarex.Engine.Component
    {
        private EnvironmentComponent environmentComponent = null;
        private BloomComponent bloomComponent = null;
        private AmbienceManagerComponent ambienceManagerComponent = null;
        /// <summary>
        /// One instance is reused; every request overwrites its fields before it is copied to the
        /// scene.
        /// </summary>
        private AmbienceManagerComponent.ZoneData zoneData = new AmbienceManagerComponent.ZoneData();


        private GameBridgeComponent _bridge;

        public override void OnActivate()
        {
            base.OnActivate();
            AttachBridge();
        }

        public void AttachBridge()
        {           
            // If LevelComponents is null or has no bridge, _bridge stays null and no handler is
            // added.
            _bridge = World.LevelComponents?.GetComponent<GameBridgeComponent>();
            if (null != _bridge)
            {
                _bridge.UILightingRequested += UILightingRequested;
            }
        }
        public override void OnDeactivate()
        {
            base.OnDeactivate();
            if (null != _bridge)
            {
                _bridge.UILightingRequested -= UILightingRequested;
            }
            // Cleared so the next activation looks the bridge up again.
            _bridge = null;
        }

        private void SetZoneData()
        {
            // The properties are read when the request arrives, so values set after activation
            // still apply.
            zoneData.ambientIntensity = ambientIntensity;
            zoneData.ambientColor = ambientColor;
            zoneData.dirLightIntensity = dirLightIntensity;
            zoneData.dirLightColor = dirLightColor;

            // Fog    
            zoneData.fogColor = fogColor;
            zoneData.fogNear = fogNear;
            zoneData.fogFar = fogFar;
            zoneData.fogNearAlpha = fogNearAlpha;
            zoneData.fogFarAlpha = fogFarAlpha;

            // Bloom                        
            zoneData.bloomIntensity = bloomIntensity;
            zoneData.bloomThreshold = bloomThreshold;
            zoneData.bloomSigma = bloomSigma;
            zoneData.bloomSigmaScale = bloomSigmaScale;

        }

        private void UILightingRequested()
        {

            // SingleOrDefault yields null when no manager is active and throws if more than one
            // is.
            ambienceManagerComponent = World.EnumerateActiveComponents<AmbienceManagerComponent>().SingleOrDefault();
            environmentComponent = World.LevelComponents.GetComponent<EnvironmentComponent>();
            bloomComponent = World.LevelComponents.GetComponent<BloomComponent>();
         
            if (ambienceManagerComponent != null)
            {
                // Nothing in this component turns the manager back on afterward.
                ambienceManagerComponent.Enabled = false;
            }

            SetZoneData();
            AmbienceManagerComponent.CopyZoneToScene(zoneData, environmentComponent, bloomComponent);
           
        }

        /// <summary>
        /// Each property below maps to the ZoneData field of the same name in SetZoneData; the
        /// initializers supply the values until something sets them.
        /// </summary>
        public float ambientIntensity { get; set; } = 1.0f;

        public Color ambientColor { get; set; } = Color.White;

        public float dirLightIntensity { get; set; } = 1.0f;

        public Color dirLightColor { get; set; } = Color.White;

        // Fog                
        public Color fogColor { get; set; } = Color.White;
        
        public float fogNear  { get; set; } = 0.0f;

        public float fogFar { get; set; } = 1.0f;

        public float fogNearAlpha { get; set; } = 0.0f;

        public float fogFarAlpha { get; set; } = 1.0f;

        // Bloom
        public float bloomIntensity { get; set; } = 0.5f;

        public float bloomThreshold { get; set; } = 0.2f;

        public float bloomSigma { get; set; } = 1.0f;

        public float bloomSigmaScale { get; set; } = 1.3f;

    }
}
