using Ixtarex.Engine;
namespace Game
{
	/// <summary>
	/// An Athlete's current state.
	/// </summary>
	[System.Serializable]
	public struct AthleteMotionPoint : IMotionPoint
    {
		public float Time { get; }

		/// <summary>
		/// Constructor. 
		/// </summary>
		/// <param name="position">Position.</param>
		/// <param name="time">Time.</param>
		/// <param name="actionClass">Action class.</param>
		public AthleteMotionPoint(Vector3 position, float time, ActionClass actionClass, SharedObjectId target = SharedObjectId.None)
        {}

		/// <summary>
		/// Copy constructor.
		/// </summary>
		/// <param name="other">Other.</param>
		public AthleteMotionPoint(AthleteMotionPoint other)
        {}
	}
}
