using Ixtarex.Engine;

namespace Game
{
	/// <summary>
	/// A point during the ball's path.
	/// </summary>
	[System.Serializable]
	public struct BallMotionPoint : IMotionPoint
    {
		public float Time { get; }
		/// <summary>
		/// Leaving out owner passes SharedObjectId.None.
		/// </summary>
		public BallMotionPoint(Vector3 velocity, Vector3 position, float time, BallClass ballClass, SharedObjectId owner = SharedObjectId.None)
        {}

		public BallMotionPoint(BallMotionPoint other)
        {}
	}
}
