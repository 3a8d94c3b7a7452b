using Ixtarex.Engine;

namespace DB
{
    /// <summary>Where and when in its throw a throw style releases the ball, and how it scales the pitch's duration.</summary>
    public class PitchStyleReleaseInfo
    {
        public PitchThrowStyle pitchThrowStyle;
        public Vector3 position;
        public float releaseProgress;
        public float durationScalar;
    }
}
