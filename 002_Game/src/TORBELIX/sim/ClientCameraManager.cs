/*
 * Keeps a game camera component on the world's main camera and copies one of two preset setting
 * bundles onto it: the lobby preset when the manager starts, and the arena preset once the
 * gameplay session on the same object reports that client gameplay has started. Camera focus
 * follows the session's focus-change event. OnCreate must find the session component before
 * OnActivate subscribes to it, and the camera component this manager holds is removed again in
 * OnStop.
 */
using Ixtarex.Aspects;
using Ixtarex.Engine;
using Ixtarex.Util;
using Ixtarex;

namespace TORBELIX.sim
{
    [KeepInHeadlessMode(false)]
    public class ClientCameraManager : Component, IFastAccess
    {
        /// <summary>
        /// Value bundle of the five settings that ApplyCameraStatistics copies onto the camera;
        /// being a struct, assigning a preset copies its values.
        /// </summary>
        public struct CameraStatistics
        {
            public CameraStatistics(float distanceFromPlayer, Angle yaw, Angle pitch, Vector3 lookOffset, Angle fov)
            {
                DistanceFromPlayer = distanceFromPlayer;
                Yaw = yaw;
                Pitch = pitch;
                LookOffset = lookOffset;
                FOV = fov;
            }

            public float DistanceFromPlayer { get; set; }
            public Angle Yaw { get; set; }
            public Angle Pitch { get; set; }
            public Vector3 LookOffset { get; set; }
            public Angle FOV { get; set; }
        }

        /// <summary>
        /// Both presets start with identical values (distance 32, yaw 45°, pitch 60°, no offset,
        /// FOV 45°), so switching to the arena preset only changes the view once one of them is
        /// edited.
        /// </summary>
        public CameraStatistics LobbyCamera { get; set; } = new CameraStatistics(
            distanceFromPlayer: 32.0f,
            yaw: Angle.FromDegrees(45.0f),
            pitch: Angle.FromDegrees(60.0f),
            lookOffset: Vector3.Zero,
            fov: Angle.FromDegrees(45.0f)
        );

        public CameraStatistics ArenaCamera { get; set; } = new CameraStatistics(
            distanceFromPlayer: 32.0f,
            yaw: Angle.FromDegrees(45.0f),
            pitch: Angle.FromDegrees(60.0f),
            lookOffset: Vector3.Zero,
            fov: Angle.FromDegrees(45.0f)
        );

        /// <summary>
        /// Looked up in OnCreate and used only to subscribe and unsubscribe the two session events.
        /// </summary>
        Game.GameplaySessionComponent gameplay;
        /// <summary>
        /// Stays null when the world has no main camera, which is why every use checks it first.
        /// </summary>
        GameCameraComponent gameCamera;

        public override void OnStart()
        {
            base.OnStart();

            var mainCamera = this.World.MainCamera;
            if (mainCamera != null)
            {
                // Reuses a camera component already on the main camera, or adds one, so at most
                // one is driven.
                this.gameCamera = mainCamera.GameObject.GetComponent<GameCameraComponent>() ?? mainCamera.GameObject.AddComponent<GameCameraComponent>();
                ApplyCameraStatistics(LobbyCamera);
            }
        }

        public override void OnStop()
        {
            base.OnStop();

            if (this.gameCamera != null)
            {
                // Removes whichever component is held, including one that was already on the
                // camera before OnStart.
                this.gameCamera.GameObject.RemoveComponent(this.gameCamera);
                this.gameCamera = null;
            }
        }

        public override void OnActivate()
        {
            base.OnActivate();

            // Not null-checked: this relies on OnCreate having found a session component on the
            // same object.
            this.gameplay.OnClientFocusChanged += OnClientFocusChanged;
            this.gameplay.OnClientGameplayStarted += OnClientGameplayStarted;
        }

        public override void OnDeactivate()
        {
            base.OnDeactivate();

            // Detaches the same handlers so the session stops calling into a deactivated manager.
            this.gameplay.OnClientFocusChanged -= OnClientFocusChanged;
            this.gameplay.OnClientGameplayStarted -= OnClientGameplayStarted;
        }

        protected override void OnCreate()
        {
            base.OnCreate();

            this.gameplay = this.GameObject.GetComponent<Game.GameplaySessionComponent>();
        }

        void OnClientFocusChanged(IControllable oldFocus, IControllable newFocus)
        {
            if (this.gameCamera != null)
            {
                // Only the new focus is used; the old one is ignored.
                this.gameCamera.Focus = newFocus;
            }
        }

        void OnClientGameplayStarted()
        {
            ApplyCameraStatistics(ArenaCamera);
        }

        void ApplyCameraStatistics(CameraStatistics cameraStatistics)
        {
            if (this.gameCamera != null)
            {
                this.gameCamera.DistanceFromPlayer = cameraStatistics.DistanceFromPlayer;
                this.gameCamera.Yaw = cameraStatistics.Yaw;
                this.gameCamera.Pitch = cameraStatistics.Pitch;
                this.gameCamera.LookOffset = cameraStatistics.LookOffset;
                this.gameCamera.FOV = cameraStatistics.FOV;
                // Called after all five values are set so it sees the complete preset.
                this.gameCamera.Recentre();
            }
        }
    }
}
