using System;
using Ixtarex.Engine;
using TORBELIX.sim;
using Xunit;

namespace Tests.Arena
{
    /// <summary>The battle camera follows its focus (issue 12, job 10).</summary>
    public class CameraTests : IDisposable
    {
        private readonly World world = new World(null, false, false);

        public void Dispose()
        {
            world.Dispose();
        }

        private class Focus : GameCameraComponent.ICameraFocus
        {
            public Vector3 FocalPoint { get; set; }
            public Vector3 FocalOffset { get; set; }
            public float DistanceGain { get; set; }
            public float DistanceGainTime { get; set; } = 0.5f;
            public bool Grounded { get; set; } = true;
        }

        [Fact]
        public void CameraStandsBackFromItsFocusAndEasesToANewDistance()
        {
            var go = world.Root.AddGameObject(null, "Camera");
            go.AddComponent<CameraComponent>();
            var camera = go.AddComponent<GameCameraComponent>();
            world.Update(1.0 / 60);

            var focus = new Focus { FocalPoint = new Vector3(10, 0, 5), DistanceGain = 2f };
            camera.Focus = focus;
            // Set at once: the default 23 units plus the gain, above the focus along the camera's pitch.
            Assert.Equal(25f, (go.WorldPosition - focus.FocalPoint).Length, 3);
            Assert.True(go.WorldPosition.Y > 0f);

            // It follows the focus as it moves, keeping its distance.
            focus.FocalPoint = new Vector3(14, 0, 5);
            world.Update(1.0 / 60);
            Assert.Equal(25f, (go.WorldPosition - focus.FocalPoint).Length, 3);

            // A new distance gain is eased to, not jumped to.
            focus.DistanceGain = 7f;
            world.Update(1.0 / 60);
            float first = (go.WorldPosition - focus.FocalPoint).Length;
            Assert.InRange(first, 25.01f, 29.9f);
            for (int i = 0; i < 300; i++)
                world.Update(1.0 / 60);
            Assert.Equal(30f, (go.WorldPosition - focus.FocalPoint).Length, 1);
        }
    }
}
