/*
 * Each update, places the main camera at DistanceFromPlayer from this component's object, in a
 * direction rotated by Yaw and negated Pitch, then aims it at that object's position plus
 * LookOffset.
 */
using Ixtarex.Aspects;
using Ixtarex.Engine;
using Ixtarex.Engine.PhysX;

namespace TORBELIX.sim
{
    public class CameraTracker : Component
    {
        public float DistanceFromPlayer { get; set; } = 17.0f;
        public Angle Yaw { get; set; } = Angle.FromDegrees(45.0f);
        public Angle Pitch { get; set; } = Angle.FromDegrees(45.0f);
        public Vector3 LookOffset { get; set; } = new Vector3(-3.0f, 5.0f, 5.0f);

        public override void OnUpdate()
        {
            var playerObject = GameObject;
            var cameraObject = World.MainCamera.GameObject;

            Quaternion camRotation = Quaternion.FromYawPitch(Yaw, -Pitch);

            // With the default distance, the offset (0, 0, 17) is rotated by camRotation, so the
            // camera always sits 17 units from the object.
            cameraObject.WorldPosition = playerObject.WorldPosition + camRotation * new Vector3(0, 0, DistanceFromPlayer);

            World.MainCamera.LookAt(playerObject.WorldPosition + LookOffset, new Vector3(0, 1, 0));
        }
    }
}
