/*
 * Shakes a camera for a fixed time by jittering its vertical and horizontal angles every frame,
 * then restores them. A shake starts from the ShakeCamera game event, the ShakeMainCamera verb or
 * a direct Shake call; Shake records the camera and an end time. OnUpdate perturbs that camera
 * until the end time passes, then ResetShake sets the camera named "Camera" back to the pitch and
 * heading stored in HoldToShootCamera's CameraData. OnProfileLoaded, registered at start, clears
 * the reload flag on profile events whose version difference is zero.
 */
using System;
using Game.Framework.Events;
using Game.Framework.FrameSystem;
using Ixtarex.Engine;
using Ixtarex.Engine.Math;
using Ixtarex.Engine.Scenegraph;
using Ixtarex.Util;

namespace Game
{
    // Make the camera shake on dramatic events in games. Ball hit for example
    public class ShakeCamera : Component
    {
        [InitializedField(2.0f)]
        public float ShakeDurationSeconds {set {}}

        [InitializedField(1.0f)]
        public float DefaultIntensity {set {}}

        [InitializedField(2.0f)]
        public float ShakeRadius {set {}}

        // We derive a first shake direction that is applied on all axes and then a second one for a full rotation effect to avoid that the
        // ball is behind the camera
        [InitializedField(false)]
        public bool IsShakeEnabled { set { } }

        [InitializedField(false)]
        public bool UseFirstShakeDirection { set { } }

        [InitializedField(false)]
        public bool UseMainCamera {set {}}

        [InitializedField(new float[] { 0.0f, 100f, 100f })]
        public Vector3 FirstShakeDirection { set { } }

        /// <summary>
        /// Seeded from the clock's tick count cast to int, which keeps only the low 32 bits, so
        /// each run gets a different jitter sequence.
        /// </summary>
        private Random m_random = new Random((int)DateTime.Now.Ticks);
        private CameraComponent m_shakeCamera;
        /// <summary>
        /// End of the current shake in seconds of SystemManager time; OnUpdate converts it back to
        /// milliseconds for the comparison.
        /// </summary>
        private float m_endShakeTime;
        private bool m_isShaking;

        public override void OnStart()
        {
            m_isShaking = false;

            // Removed with the same arguments in OnStop, so the event only starts shakes while the
            // component is started.
            LocalFrame.AddEventReceiver<Game.GameEventArgs>(GameEvent.ShakeCamera, ShakeMainCamera, true);
            RegisterProfileLoadedHandler(OnProfileLoaded);
        }

        public override void OnStop()
        {
            LocalFrame.RemoveEventReceiver<Game.GameEventArgs>(GameEvent.ShakeCamera, ShakeMainCamera, true);

            m_shakeCamera = null;
        }

        /// <summary>
        /// Calling again mid-shake replaces the camera and restarts the timer rather than stacking.
        /// Example: at 5000 ms with ShakeDurationSeconds 2, m_endShakeTime is 7.0 and the shake
        /// ends on the first update at or after 7000 ms.
        /// </summary>
        public void Shake(CameraComponent shakeCamera)
        {
            m_shakeCamera = shakeCamera;
            float currentTime = (float)(SystemManager.CurrentTimeMs) / 1000.0f;
            m_endShakeTime = currentTime + ShakeDurationSeconds;

            m_isShaking = true;
        }

        [Verb]
        public void ShakeMainCamera()
        {
            Shake(LocalFrame.FindReferenceByName("Camera").Find<CameraComponent>());
        }

        public override void OnUpdate()
        {
            if (m_isShaking)
            {
                // With no camera the update returns before the end-time check, so m_isShaking
                // stays true until a later Shake supplies a camera.
                if (m_shakeCamera == null)
                    return;

                // When the camera's frame is inactive no angles are changed; the camera is only
                // asked to reposition.
                if (m_shakeCamera.ParentFrame.Active == false)
                {
                    m_shakeCamera.NeedRepositioning();
                }
                else
                {
                    // Each component is sin(pi * r) with r in [0, 1), so every value lies in [0,
                    // 1]. The angle's Cos and Sin are added to the current angles, so offsets
                    // build up frame after frame until ResetShake restores them.
                    Angle shakingAngle = new Angle(System.Math.Sin(Ixtarex.Engine.Math.Math.Pi * m_random.NextDouble()), System.Math.Sin(Ixtarex.Engine.Math.Math.Pi * m_random.NextDouble()), System.Math.Sin(Ixtarex.Engine.Math.Math.Pi * m_random.NextDouble()));
                    m_shakeCamera.SetVerticalAndHorizontalAngle(m_shakeCamera.VerticalAngle + shakingAngle.Cos, m_shakeCamera.HorizontalAngle + shakingAngle.Sin);
                }

                // The float end time is scaled to milliseconds and truncated to int before
                // comparing.
                if (SystemManager.CurrentTimeMs >= (int)(m_endShakeTime * 1000.0f))
                {
                    m_isShaking = false;
                    // ResetShake restores the camera found by name, which need not be
                    // m_shakeCamera when Shake was given a different camera.
                    ResetShake();
                }
            }
        }

        //------------------------------------Private Methods --------------------------------
        private void OnProfileLoaded(GameEvent gameEvent, SharedObjectId sender, Game.GameEventArgs args)
        {
            // Only reloads are examined; a reload whose version difference is zero is rewritten on
            // the shared args as no reload.
            if (args.GetValue<bool>(GameEvent.ProfileReloaded))
            {
                // did the profile really change ?
                if (args.GetValue<int>(GameEvent.ProfileVersionDiff) == 0)
                {
                    args.SetValue(GameEvent.ProfileReloaded, false);
                }
            }
        }

        /// <summary>
        /// Compares the normalized ball velocity with the camera's x and z axes: the dot products
        /// are cosines of the angles between unit vectors, Acos turns the z dot product into
        /// radians, and 180/pi converts to degrees, so a dot of 0 gives 90 degrees.
        /// </summary>
        private void ShowDebugData(BaseballEventArgs.BallHitArgs ballHitArgs)
        {
            CameraComponent shakeCamera = LocalFrame.FindReferenceByName("Camera").Find<CameraComponent>();
            Vector3 cameraXAxis = shakeCamera.WorldOrientation.xAxis;
            Vector3 cameraZAxis = shakeCamera.WorldOrientation.zAxis;
            Vector3 hitDirectionNormalized = ballHitArgs.Velocity;
            hitDirectionNormalized.Normalize();

            float cross_xAxis = cameraXAxis.DotProduct(hitDirectionNormalized);
            float _cross_xAxis = System.Math.Abs(cameraXAxis.DotProduct(hitDirectionNormalized));
            float dot_zAxis = cameraZAxis.DotProduct(hitDirectionNormalized);
            float _dot_zAxis = System.Math.Abs(cameraZAxis.DotProduct(hitDirectionNormalized));

            Vector3 oppositeDirection = -hitDirectionNormalized;
            float angle_Direction = System.Math.Abs((float)System.Math.Cos(hitDirectionNormalized.DotProduct(cameraZAxis)));
            float angle_inverseDirection = System.Math.Abs((float)System.Math.Cos(oppositeDirection.DotProduct(cameraZAxis)));

            float radiansBall = (float)System.Math.Abs(System.Math.Acos(hitDirectionNormalized.DotProduct(cameraZAxis)));
            float degreesBall = ((180.0f / (float)System.Math.PI) * radiansBall);

            float radians_inverseBall = (float)System.Math.Abs(System.Math.Acos(oppositeDirection.DotProduct(cameraZAxis)));
            float degrees_inverseBall = ((180.0f / (float)System.Math.PI) * radians_inverseBall);
        }
        private void ShakeMainCamera(GameEvent gameEvent, SharedObjectId sender, Game.GameEventArgs args)
        {
            CameraComponent shakeCamera = LocalFrame.FindReferenceByName("Camera").Find<CameraComponent>();
            Shake(shakeCamera);
        }

        private void ResetShake()
        {
            CameraComponent shakeCamera = LocalFrame.FindReferenceByName("Camera").Find<CameraComponent>();

            // This checks this component's own frame, whereas OnUpdate checks the camera's frame.
            if (ParentFrame.Active == false)
            {
                shakeCamera.NeedRepositioning();
            }
            else
            {
                // Pitch goes to the vertical angle and Heading to the horizontal angle, replacing
                // the jittered values.
                shakeCamera.SetVerticalAndHorizontalAngle(HoldToShootCamera.Get<CameraData>().Pitch, HoldToShootCamera.Get<CameraData>().Heading);
            }
        }
    }
}
