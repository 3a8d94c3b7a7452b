/*
 * Defines a rectangular ambience zone on the ground plane and feeds its settings to the level's
 * AmbienceManagerComponent. The editor-facing properties read and write a single ZoneData object.
 * Each Use* toggle sets or clears one bit in its adjustTypes flags, while the value properties
 * store raw numbers, colours and an orientation. SyncZoneData turns the game object's position and
 * scale into the zone's min and max corners. OnEditorUpdate calls it on every editor update to
 * keep the drawn outline current, and OnStart calls it once before handing ZoneData to the
 * manager.
 */
using Ixtarex.Engine;
using System;
using System.ComponentModel;
using Ixtarex.Actions;
using Ixtarex.Aspects;
using System.Collections.Generic;
using Ixtarex.Components;
using Ixtarex.Util;
using UserInterface;
using Component = Ixtarex.Engine.Component;

namespace Game
{
    /// <summary>
    /// Every property below reads and writes ZoneData directly, so apart from that object and the
    /// environment name table the component keeps no zone state of its own.
    /// </summary>
    [KeepInHeadlessMode(false)]
    public class AmbienceZoneComponent : Component
    {

        /// <summary>
        /// Single store for every zone setting: the property wrappers, SyncZoneData and OnStart all
        /// act on this object, and OnStart adds it to the manager's Zones list.
        /// </summary>
        public AmbienceManagerComponent.ZoneData ZoneData = new AmbienceManagerComponent.ZoneData();

        // Environment Data
        // constants
        Dictionary<string, string> environmentNames = new Dictionary<string, string>
        {
            { "Post Apocalyptic", UserInterface.AudioTypes.StateActions.AmbienceAction_Post_Apocalyptic.ToString() },
            { "Horror Satire", UserInterface.AudioTypes.StateActions.AmbienceAction_Horror_Satire.ToString() },
            { "Sci fi", UserInterface.AudioTypes.StateActions.AmbienceAction_Sci_Fi.ToString() }
        };


        #region PropertyWrappers

        //Ambience Zone Component
        [Category("001.Properties"), Description("The delay when entering the zone before the transition starts")]
        public float EnterDelay
        {
            get { return ZoneData.enterDelay; }
            set { ZoneData.enterDelay = value; }
        }

        [Category("001.Properties"), Description("The time it takes to transition to this zone properties")]
        public float TransitionTime
        {
            get { return ZoneData.transitionTime; }
            set { ZoneData.transitionTime = value; }
        }

        // ambient light
        [Category("002.AmbientLight"), Description("If adjusting the ambient light")]
        public bool UseAmbientLight 
        { 
            // Each Use* toggle maps to one AdjustTypes bit, and the getter tests it with HasFlag,
            // so the toggle reads true exactly while that bit is set, whatever the other bits
            // hold.
            get { return ZoneData.adjustTypes.HasFlag(AmbienceManagerComponent.AdjustTypes.AmbientLightColor); }
            set 
            { 
                // Setting ORs the bit in and clearing ANDs with its complement, so other toggles
                // are left alone; for example, with AmbientLightColor and FogColor both set,
                // writing false here leaves only FogColor.
                if (value) 
                    ZoneData.adjustTypes|= AmbienceManagerComponent.AdjustTypes.AmbientLightColor; 
                else 
                    ZoneData.adjustTypes &= ~AmbienceManagerComponent.AdjustTypes.AmbientLightColor; 
            }
        }
        /// <summary>
        /// Shown in the property grid only while the toggle named in VisibleIf is on; the string
        /// must match that toggle's property name, so renaming UseAmbientLight means changing this
        /// text too.
        /// </summary>
        [Category("002.AmbientLight"), VisibleIf("UseAmbientLight")]
        public float AmbientIntensity
        {
            // The value is kept when the toggle is switched off, so turning the toggle back on
            // brings back the last intensity.
            get { return ZoneData.ambientIntensity; }
            set { ZoneData.ambientIntensity = value; }
        }
        [Category("002.AmbientLight"), VisibleIf("UseAmbientLight")]
        public Color AmbientColor
        {
            get { return ZoneData.ambientColor; }
            set { ZoneData.ambientColor = value; }
        }

        // direction light color
        [Category("003.DirectionLightColor"), Description("If adjusting the directional light color")]
        public bool UseDirectionLightColor
        {
            get { return ZoneData.adjustTypes.HasFlag(AmbienceManagerComponent.AdjustTypes.DirectionLightColor); }
            set
            {
                if (value)
                    ZoneData.adjustTypes |= AmbienceManagerComponent.AdjustTypes.DirectionLightColor;
                else
                    ZoneData.adjustTypes &= ~AmbienceManagerComponent.AdjustTypes.DirectionLightColor;
            }
        }
        [Category("003.DirectionLightColor"), VisibleIf("UseDirectionLightColor")]
        public float DirLightIntensity
        {
            get { return ZoneData.dirLightIntensity; }
            set { ZoneData.dirLightIntensity = value; }
        }
        [Category("003.DirectionLightColor"), VisibleIf("UseDirectionLightColor")]
        public Color DirLightColor
        {
            get { return ZoneData.dirLightColor; }
            set { ZoneData.dirLightColor = value; }
        }
        // direction light direction
        [Category("004.DirectionLightDir"), Description("If adjusting the directional light direction")]
        public bool UseDirectionLightDir
        {
            get { return ZoneData.adjustTypes.HasFlag(AmbienceManagerComponent.AdjustTypes.DirectionLightDir); }
            set
            {
                if (value)
                    ZoneData.adjustTypes |= AmbienceManagerComponent.AdjustTypes.DirectionLightDir;
                else
                    ZoneData.adjustTypes &= ~AmbienceManagerComponent.AdjustTypes.DirectionLightDir;
            }
        }
        [Category("004.DirectionLightDir"), VisibleIf("UseDirectionLightDir")]
        public Quaternion DirLightDirection
        {
            get { return ZoneData.dirLightOrientation; }
            set { ZoneData.dirLightOrientation = value; }
        }
        // fog color
        [Category("005.FogColor"), Description("If adjusting the fog color")]
        public bool UseFogColor
        {
            get { return ZoneData.adjustTypes.HasFlag(AmbienceManagerComponent.AdjustTypes.FogColor); }
            set
            {
                if (value)
                    ZoneData.adjustTypes |= AmbienceManagerComponent.AdjustTypes.FogColor;
                else
                    ZoneData.adjustTypes &= ~AmbienceManagerComponent.AdjustTypes.FogColor;
            }
        }
        [Category("005.FogColor"), VisibleIf("UseFogColor")]
        public Color FogColor
        {
            get { return ZoneData.fogColor; }
            set { ZoneData.fogColor = value; }
        }

        // fog distance
        [Category("006.FogDistance"), Description("If adjusting the fog disances")]
        public bool UseFogDistances
        {
            get { return ZoneData.adjustTypes.HasFlag(AmbienceManagerComponent.AdjustTypes.FogDistances); }
            set
            {
                if (value)
                    ZoneData.adjustTypes |= AmbienceManagerComponent.AdjustTypes.FogDistances;
                else
                    ZoneData.adjustTypes &= ~AmbienceManagerComponent.AdjustTypes.FogDistances;
            }
        }
        /// <summary>
        /// FogNear, FogFar and both alpha values share the single FogDistances bit, so all four are
        /// switched on or off together.
        /// </summary>
        [Category("006.FogDistance"), VisibleIf("UseFogDistances")]
        public float FogNear
        {
            get { return ZoneData.fogNear; }
            set { ZoneData.fogNear = value; }
        }
        [Category("006.FogDistance"), VisibleIf("UseFogDistances")]
        public float FogFar
        {
            get { return ZoneData.fogFar; }
            set { ZoneData.fogFar = value; }
        }

        [Category("006.FogDistance"), VisibleIf("UseFogDistances")]
        public float FogNearAlpha
        {
            get { return ZoneData.fogNearAlpha; }
            set { ZoneData.fogNearAlpha = value; }
        }
        [Category("006.FogDistance"), VisibleIf("UseFogDistances")]
        public float FogFarAlpha
        {
            get { return ZoneData.fogFarAlpha; }
            set { ZoneData.fogFarAlpha = value; }
        }

        // bloom settings
        [Category("007.BloomSettings"), Description("If adjusting the bloom settings")]
        public bool UseBloomSettings
        {
            get { return ZoneData.adjustTypes.HasFlag(AmbienceManagerComponent.AdjustTypes.BloomSettings); }
            set
            {
                if (value)
                    ZoneData.adjustTypes |= AmbienceManagerComponent.AdjustTypes.BloomSettings;
                else
                    ZoneData.adjustTypes &= ~AmbienceManagerComponent.AdjustTypes.BloomSettings;
            }
        }
        /// <summary>
        /// All four bloom values share the BloomSettings bit and are hidden together when
        /// UseBloomSettings is off.
        /// </summary>
        [Category("007.BloomSettings"), VisibleIf("UseBloomSettings")]
        public float BloomIntensity
        {
            get { return ZoneData.bloomIntensity; }
            set { ZoneData.bloomIntensity = value; }
        }
        [Category("007.BloomSettings"), VisibleIf("UseBloomSettings")]
        public float BloomThreshold
        {
            get { return ZoneData.bloomThreshold; }
            set { ZoneData.bloomThreshold = value; }
        }
        [Category("007.BloomSettings"), VisibleIf("UseBloomSettings")]
        public float BloomSigma
        {
            get { return ZoneData.bloomSigma; }
            set { ZoneData.bloomSigma = value; }
        }
        [Category("007.BloomSettings"), VisibleIf("UseBloomSettings")]
        public float BloomSigmaScale
        {
            get { return ZoneData.bloomSigmaScale; }
            set { ZoneData.bloomSigmaScale = value; }
        }

        /// <summary>
        /// Choice points the editor at the Environment_Names property for the allowed options; that
        /// property returns environmentNames, whose keys are readable labels and whose values are
        /// the ToString names of the matching StateActions members.
        /// </summary>
        [Category("008.Environment")]
        [Choice("Environment_Names")]
        public string EnvAudioAction
        {
            get { return ZoneData.environment; }
            set { ZoneData.environment = value; }
        }
        /// <summary>
        /// Referenced by name from the Choice attribute above, so renaming this property needs that
        /// string changed too.
        /// </summary>
        private Dictionary<string, string> Environment_Names { get { return environmentNames; } }

        #endregion

        #region lifecyle

        /// <summary>
        /// Called in the editor at the end of the editor update loop or if it is in Play Mode
        /// </summary>    
        public override void OnEditorUpdate()
        {
            //auto-fit to scale (ignore world rotation all together)
            GameObject.WorldRotation = Quaternion.Identity;

            // Rotation is forced to identity just above because SyncZoneData builds an
            // axis-aligned box from position and scale alone; keeping the object unrotated makes
            // its visible shape match the area the zone uses.
            SyncZoneData();

            // The outline is drawn flat, with both corners at height 5, so it shows as a
            // rectangle; the zone's 2D Y holds world Z, which is why min.Y and max.Y go into the Z
            // slot of each corner.
            float vert = 5.0f;
            DrawDebug.DrawAABB(
                new Vector3(ZoneData.min.X, vert, ZoneData.min.Y),
                new Vector3(ZoneData.max.X, vert, ZoneData.max.Y),
                Color.White,
                0.0);
        }
   
        /// <summary>
        /// Runs when the zone starts; if the level has no AmbienceManagerComponent, ZoneData is
        /// never added to any manager's Zones list.
        /// </summary>
        public override void OnStart()
        {
            base.OnStart();

            // Bounds are computed before the data leaves this component, so the manager never
            // receives stale or default min and max values.
            SyncZoneData();

            var ambienceManager = this.World.LevelComponents.GetComponent<AmbienceManagerComponent>();
            if (ambienceManager != null)
            {
                // CopyDefaultSceneData receives ZoneData together with the level's
                // EnvironmentComponent and BloomComponent before the Add below, so the manager
                // gets ZoneData only after that call has run on it.
                AmbienceManagerComponent.CopyDefaultSceneData(ZoneData, World.LevelComponents.GetComponent<EnvironmentComponent>(), World.LevelComponents.GetComponent<BloomComponent>());
                ambienceManager.Zones.Add(ZoneData);
            }
        }

        #endregion

        #region methods

        /*
         * builds the 2D box according to the position and scale
         */
        public void SyncZoneData()
        {
            // Builds the box on the XZ plane, centred on the world position, with width equal to
            // the full X scale and depth equal to the full Z scale. For example, position (10, 0,
            // 20) with scale (4, 1, 6) gives min (8, 17) and max (12, 23); height and Y scale play
            // no part.
            Vector3 pos = GameObject.WorldPosition;
            // Scale is the object's local scale while position is in world space, so a parent's
            // scale does not change the box size.
            Vector3 scale = GameObject.LocalScale;
            ZoneData.min.X = pos.X - scale.X * 0.5f;
            ZoneData.max.X = pos.X + scale.X * 0.5f;
            ZoneData.min.Y = pos.Z - scale.Z * 0.5f;
            ZoneData.max.Y = pos.Z + scale.Z * 0.5f;
        }

        #endregion

    }
}
