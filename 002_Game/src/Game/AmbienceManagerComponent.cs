/*
 * Picks a zone of lighting, fog and bloom settings from the player's position and blends the
 * scene's environment and bloom components toward it. Zones are axis-aligned rectangles on the
 * world X/Z plane. When client focus changes and no zone is current, the nearest zone is applied
 * at once. After that, OnUpdate finds the zone that contains the player, waits out its enterDelay,
 * blends over its transitionTime, then makes it current and starts its audio action. OnActivate
 * must run first, since it looks up the components that every later step uses.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Game;
using Ixtarex.Aspects;
using Ixtarex.Components;
using Ixtarex.Engine;
using Ixtarex.VSS;
using Component = Ixtarex.Engine.Component;

namespace Game
{
    /// <summary>
    /// Manages ambience zones.
    /// </summary>
    [KeepInHeadlessMode(false)]
    public class AmbienceManagerComponent : Component
    {
        #region Data Types
        /// <summary>
        /// One bit per group of settings. CopyDefaultSceneData fills each group whose bit is clear
        /// from the scene's current values. For example, FogColor|BloomSettings (8|32 = 40) keeps
        /// the zone's own fog colour and bloom, while ambient light, directional light and fog
        /// distances are copied from the scene.
        /// </summary>
        [Flags]
        public enum AdjustTypes : uint
        {
            AmbientLightColor = 1 << 0,
            DirectionLightColor = 1 << 1,
            DirectionLightDir = 1 << 2,
            FogColor = 1 << 3,
            FogDistances = 1 << 4,
            BloomSettings = 1 << 5
        }
        /// <summary>
        /// One zone's rectangle and target values. min and max hold world X in their X and world Z
        /// in their Y. enterDelay is the number of seconds the player must stay inside before the
        /// blend starts, and transitionTime is the length of the blend in seconds.
        /// </summary>
        public class ZoneData
        {
            public Vector2 min = Vector2.Zero;
            public Vector2 max = Vector2.One;

            public float enterDelay = 0.5f;
            public float transitionTime = 0.5f;

            /// <summary>
            /// The default of 0 sets no flags, so CopyDefaultSceneData would overwrite every group
            /// with the scene's values.
            /// </summary>
            public AdjustTypes adjustTypes = 0;

            public float ambientIntensity = 1.0f;
            public Color ambientColor = Color.White;

            public float dirLightIntensity = 1.0f;
            public Color dirLightColor = Color.White;
            public Quaternion dirLightOrientation = Quaternion.Identity;

            public Color fogColor = Color.White;
            public float fogNear = 0f;
            public float fogFar = 1f;
            public float fogNearAlpha = 0f;
            public float fogFarAlpha = 1f;

            public float bloomIntensity = 0.5f;
            public float bloomThreshold = 0.2f;
            public float bloomSigma = 1f;
            public float bloomSigmaScale = 1.3f;

            /// <summary>
            /// Name passed to the audio component's StartAction; an empty string means no action is
            /// started.
            /// </summary>
            public string environment = string.Empty;
        }
        #endregion

        #region Fields
        /// <summary>
        /// FindZone returns the first zone that contains a position, so where zones overlap, the
        /// one earlier in the list wins.
        /// </summary>
        public List<ZoneData> Zones = new List<ZoneData>();

        /// <summary>
        /// entryTimer counts the seconds spent inside targetZone before blending, and
        /// transitionTimer counts the seconds since the blend began. Both return to 0 when a blend
        /// completes.
        /// </summary>
        float entryTimer = 0.0f;
        float transitionTimer = 0.0f;

        /// <summary>
        /// existingZone stays null until ClientFocusChanged or SetExistingZone assigns it, and
        /// OnUpdate searches for no zone while it is null. targetZone is the zone being entered or
        /// blended toward.
        /// </summary>
        ZoneData existingZone = null;
        ZoneData targetZone = null;

        EnvironmentComponent environmentComponent = null;
        BloomComponent bloomComponent = null;
        GameplaySessionComponent gameplayComponent = null;
        AudioGlobalActorComponent audioComponent = null;
        #endregion

        #region Properties
        public ZoneData CurrentZone => this.existingZone;
        #endregion

        #region Component
        /// <summary> OnActivate event handler </summary>
        public override void OnActivate()
        {
            base.OnActivate();

            // Any of these lookups may yield null; later code checks each one before use, except
            // the session component inside ClientFocusChanged, which is only subscribed when it
            // was found.
            environmentComponent = this.World.LevelComponents.GetComponent<EnvironmentComponent>();
            bloomComponent = this.World.LevelComponents.GetComponent<BloomComponent>();
            gameplayComponent = this.World.GetGlobalComponent<GameplaySessionComponent>();
            audioComponent = this.World.GetGlobalComponent<AudioGlobalActorComponent>();

            if (gameplayComponent != null)
            {
                gameplayComponent.OnClientFocusChanged += ClientFocusChanged;
            }
        }

        /// <summary> OnStop event handler </summary>
        public override void OnStop()
        {
            base.OnStop();

            // With the list empty, FindZone returns null, but existingZone keeps its last value.
            Zones.Clear();
        }

        /// <summary> OnDestroy event handler </summary>
        protected override void OnDestroy()
        {
            if (gameplayComponent != null)
            {
                gameplayComponent.OnClientFocusChanged -= ClientFocusChanged;
            }
        }

        /// <summary>
        /// Acts only while no zone is current. It clamps the player's X/Z into each rectangle and
        /// takes the squared distance, so any zone that contains the player scores 0, and the
        /// strict comparison keeps the first such zone. For example, a player at X 5, Z 0 is 9 from
        /// a zone spanning (0,0)-(2,2), and 0 from one spanning (4,-1)-(6,1), which is chosen.
        /// </summary>
        void ClientFocusChanged(TORBELIX.sim.IControllable oldFocus, TORBELIX.sim.IControllable newFocus)
        {
            if (existingZone != null) return;

            Vector3? playerPos = gameplayComponent.LocalPlayer?.WorldPosition;
            if (!playerPos.HasValue || Zones.Count == 0)
                return;

            ZoneData closestZone = Zones[0];
            float closestDistanceSq = float.MaxValue;
            var worldPos = new Vector2(playerPos.Value.X, playerPos.Value.Z);
            for (int i = 0; i < Zones.Count; ++i)
            {
                var zone = Zones[i];
                var clampedPos = new Vector2(GameMath.Clamp(worldPos.X, zone.min.X, zone.max.X),
                                             GameMath.Clamp(worldPos.Y, zone.min.Y, zone.max.Y));
                float distSq = clampedPos.DistanceSq(worldPos);
                if (distSq < closestDistanceSq)
                {
                    closestDistanceSq = distSq;
                    closestZone = zone;
                }
            }

            // Applies the chosen zone instantly, with no blending.
            SetExistingZone(closestZone);
        }

        /// <summary>
        /// Prefers the current zone's environment and falls back to the target's. Nothing happens
        /// if both are empty or no audio component was found.
        /// </summary>
        public void SetZoneEnvironmentState()
        {
            if (!string.IsNullOrEmpty(existingZone?.environment))
            {
                audioComponent?.StartAction(existingZone?.environment);
            }
            else if (!string.IsNullOrEmpty(targetZone?.environment))
            {
                audioComponent?.StartAction(targetZone?.environment);
            }
        }

        /// <summary>
        /// Returns the environment of the first zone that contains pos, or an empty string if none
        /// does.
        /// </summary>
        public string GetZoneEnvironment(Vector3 pos)
        {
            var zone = this.FindZone(pos);
            return zone != null ? zone.environment : string.Empty;
        }

        /// <summary> OnUpdate event handler </summary>
        public override void OnUpdate()
        {
            // Two phases. Once a target's entryTimer reaches its enterDelay, each frame advances
            // the blend. Otherwise the code searches for the zone under the player and counts
            // dwell time. A started blend runs to completion even if the player leaves the zone,
            // because this branch never rechecks the position.
            if (targetZone != null && entryTimer >= targetZone.enterDelay)
            {
                transitionTimer += this.World.DeltaTime.Seconds;

                float scale = 1f;
                if (targetZone.transitionTime > 0f)
                {
                    // For example, transitionTime 0.5 with transitionTimer 0.2 gives a scale of
                    // 0.4. A transitionTime of 0 or less keeps the scale at 1, and the check below
                    // then finishes the blend on the same frame.
                    scale = GameMath.Clamp01(transitionTimer / targetZone.transitionTime);
                }

                this.InterpolateZoneData(existingZone, targetZone, scale);

                // The target becomes the current zone, both timers reset, and its audio
                // environment is started.
                if (transitionTimer >= targetZone.transitionTime)
                {
                    existingZone = targetZone;
                    targetZone = null;

                    entryTimer = 0f;
                    transitionTimer = 0f;

                    this.SetZoneEnvironmentState();
                }
            }
            else
            {
                Vector3? playerPos = gameplayComponent?.LocalPlayer?.WorldPosition;
                // No search happens until an initial zone has been set by focus change or
                // SetExistingZone.
                if (!playerPos.HasValue || existingZone == null)
                    return;

                // This local shadows the field; this.targetZone refers to the field.
                ZoneData targetZone = this.FindZone(playerPos.Value);
                if (targetZone != null && existingZone != targetZone)
                {
                    // The same zone as last frame adds the frame time, while a different zone
                    // restarts the count at 0. With enterDelay 0.5 and frames of 0.1 s, the timer
                    // reaches 0.5 on the sixth frame inside the zone, ignoring float rounding, and
                    // the blend starts on the next frame.
                    if (this.targetZone == targetZone)
                    {
                        entryTimer += this.World.DeltaTime.Seconds;
                    }
                    else
                    {
                        entryTimer = 0f;
                        this.targetZone = targetZone;
                    }
                }
                else
                {
                    // If the player is outside every zone or back in the current one, the pending
                    // entry is dropped.
                    this.targetZone = null;
                }
            }
        }

        /// <summary>
        /// Blends every value linearly from startZone (scale 0) to endZone (scale 1), and blends
        /// orientation with Slerp. For example, ambientIntensity going from 1 to 3 at scale 0.25
        /// gives 1.5. A missing environment component returns early, so bloom is not touched
        /// either.
        /// </summary>
        public void InterpolateZoneData(ZoneData startZone, ZoneData endZone, float scale)
        {
            if (startZone == null || endZone == null || environmentComponent == null)
                return;

            environmentComponent.AmbientIntensity = GameMath.Lerp(startZone.ambientIntensity, endZone.ambientIntensity, scale);
            environmentComponent.AmbientColor = startZone.ambientColor * (1f - scale) + endZone.ambientColor * scale;

            environmentComponent.DirLight.SetLightIntensity(GameMath.Lerp(startZone.dirLightIntensity, endZone.dirLightIntensity, scale));
            environmentComponent.DirLight.SetLightColor(startZone.dirLightColor * (1f - scale) + endZone.dirLightColor * scale);
            environmentComponent.DirLight.GameObject.WorldRotation = Quaternion.Slerp(startZone.dirLightOrientation, endZone.dirLightOrientation, scale);

            environmentComponent.FogColor = startZone.fogColor * (1f - scale) + endZone.fogColor * scale;
            environmentComponent.FogNear = GameMath.Lerp(startZone.fogNear, endZone.fogNear, scale);
            environmentComponent.FogFar = GameMath.Lerp(startZone.fogFar, endZone.fogFar, scale);
            environmentComponent.FogNearAlpha = GameMath.Lerp(startZone.fogNearAlpha, endZone.fogNearAlpha, scale);
            environmentComponent.FogFarAlpha = GameMath.Lerp(startZone.fogFarAlpha, endZone.fogFarAlpha, scale);

            if (bloomComponent != null)
            {
                bloomComponent.Intensity = GameMath.Lerp(startZone.bloomIntensity, endZone.bloomIntensity, scale);
                bloomComponent.Threshold = GameMath.Lerp(startZone.bloomThreshold, endZone.bloomThreshold, scale);
                bloomComponent.Sigma = GameMath.Lerp(startZone.bloomSigma, endZone.bloomSigma, scale);
                bloomComponent.SigmaScale = GameMath.Lerp(startZone.bloomSigmaScale, endZone.bloomSigmaScale, scale);
            }
        }

        /// <summary>
        /// Makes the zone current immediately and cancels any pending target. The timers are left
        /// as they are, and no audio action is started.
        /// </summary>
        public void SetExistingZone(AmbienceManagerComponent.ZoneData zone)
        {
            existingZone = zone;
            targetZone = null;

            CopyZoneToScene(zone, environmentComponent, bloomComponent);
        }

        /// <summary>
        /// Writes every value of the zone regardless of adjustTypes. Each component is optional and
        /// is skipped when null.
        /// </summary>
        public static void CopyZoneToScene(AmbienceManagerComponent.ZoneData zone, EnvironmentComponent environmentComponent, BloomComponent bloomComponent)
        {
            if (zone == null)
                return;

            if (environmentComponent != null)
            {
                environmentComponent.AmbientIntensity = zone.ambientIntensity;
                environmentComponent.AmbientColor = zone.ambientColor;

                environmentComponent.DirLight.SetLightIntensity(zone.dirLightIntensity);
                environmentComponent.DirLight.SetLightColor(zone.dirLightColor);
                environmentComponent.DirLight.GameObject.WorldRotation = zone.dirLightOrientation;

                environmentComponent.FogColor = zone.fogColor;
                environmentComponent.FogNear = zone.fogNear;
                environmentComponent.FogFar = zone.fogFar;
                environmentComponent.FogNearAlpha = zone.fogNearAlpha;
                environmentComponent.FogFarAlpha = zone.fogFarAlpha;
            }

            if (bloomComponent != null)
            {
                bloomComponent.Intensity = zone.bloomIntensity;
                bloomComponent.Threshold = zone.bloomThreshold;
                bloomComponent.Sigma = zone.bloomSigma;
                bloomComponent.SigmaScale = zone.bloomSigmaScale;
            }
        }

        /// <summary>
        /// Works in the reverse direction: it overwrites the zone's fields with the scene's current
        /// values for every group whose flag is clear. A blend into the zone then leaves those
        /// groups at the scene's values. The bloom step runs even when there is no environment
        /// component.
        /// </summary>
        public static void CopyDefaultSceneData(AmbienceManagerComponent.ZoneData zone, EnvironmentComponent environmentComponent, BloomComponent bloomComponent)
        {
            if (zone == null)
                return;

            if (environmentComponent != null)
            {
                if (!zone.adjustTypes.HasFlag(AdjustTypes.AmbientLightColor))
                {
                    zone.ambientIntensity = environmentComponent.AmbientIntensity;
                    zone.ambientColor = environmentComponent.AmbientColor;
                }

                if (!zone.adjustTypes.HasFlag(AdjustTypes.DirectionLightColor))
                {
                    zone.dirLightIntensity = environmentComponent.DirLight.GetLightIntensity();
                    zone.dirLightColor = environmentComponent.DirLight.GetLightColor();
                }

                if (!zone.adjustTypes.HasFlag(AdjustTypes.DirectionLightDir))
                {
                    zone.dirLightOrientation = environmentComponent.DirLight.GameObject.WorldRotation;
                }

                if (!zone.adjustTypes.HasFlag(AdjustTypes.FogColor))
                {
                    zone.fogColor = environmentComponent.FogColor;
                }

                if (!zone.adjustTypes.HasFlag(AdjustTypes.FogDistances))
                {
                    zone.fogNear = environmentComponent.FogNear;
                    zone.fogFar = environmentComponent.FogFar;
                    zone.fogNearAlpha = environmentComponent.FogNearAlpha;
                    zone.fogFarAlpha = environmentComponent.FogFarAlpha;
                }
            }

            if (bloomComponent != null)
            {
                if (!zone.adjustTypes.HasFlag(AdjustTypes.BloomSettings))
                {
                    zone.bloomIntensity = bloomComponent.Intensity;
                    zone.bloomThreshold = bloomComponent.Threshold;
                    zone.bloomSigma = bloomComponent.Sigma;
                    zone.bloomSigmaScale = bloomComponent.SigmaScale;
                }
            }
        }
        #endregion 

        #region API
        /// <summary>
        /// Bounds are inclusive, position.Y (height) is ignored, and null is returned when no zone
        /// matches.
        /// </summary>
        private ZoneData FindZone(Vector3 position)
        {
            foreach (var zone in Zones)
            {
                if (position.X >= zone.min.X && position.X <= zone.max.X &&
                    position.Z >= zone.min.Y && position.Z <= zone.max.Y)
                {
                    return zone;
                }
            }

            return null;
        }
        #endregion
    }
}
