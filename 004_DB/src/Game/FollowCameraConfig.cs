/*
 * An enum of camera location types, where None is -1 and Count equals the seven real entries.
 */
using Ixtarex.Aspects;
using Ixtarex.Engine;

namespace Game
{
	public class FollowCameraConfig : Component, IFastAccess
	{
		public enum LocationType : int
		{
			None = -1,
			PreGrassLine = 0,
			PostGrassLine,
			Foul,
			HomeRun,
			Runners,
			RunnerScored,
			BehindBatter,

			Count
		}
	}
}
