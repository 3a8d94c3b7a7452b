using Ixtarex.Engine;

namespace TORBELIX.sim
{
    /// <summary>
    /// Turns its object about the vertical axis and bobs it up and down about where it started, as
    /// the holder of a gear pickup does.
    /// </summary>
    [Component("Sim/SpinAndBob", false)]
    public class SpinAndBobComponent : Component
    {
        public Angle SpinSpeed { get; set; } = Angle.FromDegrees(90f);

        public float BobHeight { get; set; } = 0.25f;

        public float BobPeriod { get; set; } = 2f;

        private Vector3 restPosition;

        public override void OnStart()
        {
            base.OnStart();
            restPosition = GameObject.LocalPosition;
        }

        public override void OnUpdate()
        {
            base.OnUpdate();
            float seconds = World.TotalTime.Seconds;
            GameObject.LocalRotation = Quaternion.FromAxisAndAngleDegrees(Vector3.Up, SpinSpeed.Degrees * seconds);
            float phase = BobPeriod > 0f ? 2f * (float)System.Math.PI * seconds / BobPeriod : 0f;
            GameObject.LocalPosition = restPosition + Vector3.Up * (BobHeight * (float)System.Math.Sin(phase));
        }
    }
}
