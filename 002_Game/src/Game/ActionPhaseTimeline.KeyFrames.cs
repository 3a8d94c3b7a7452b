/*
 * Constructors for three key frame structs nested in ActionPhaseTimeline: a plate position frame,
 * a world position frame and a direction frame. Each one copies its arguments into the struct's
 * fields and does nothing else.
 */
using Ixtarex.Engine;
using Ixtarex.Util;
using DB;

namespace Game
{
	public partial class ActionPhaseTimeline
	{
		public partial struct PlatePositionKeyFrame
		{
			public PlatePositionKeyFrame(float time, Vector3 actualPosition, PlateVisual destPlate)
			{
				Time = time;
				ActualPosition = actualPosition;
				BasePlate_TODO_Fix_Callers_To_Not_Use = destPlate;
			}
		}

		public partial struct WorldPositionKeyFrame
		{
			/// <summary>
			/// Unlike the other key frame constructors, this one takes the position before the
			/// time.
			/// </summary>
			public WorldPositionKeyFrame(Vector3 position, float time)
			{
				Position = position;
				Time = time;
			}
		}

		public partial struct DirectionKeyFrame
		{
			public DirectionKeyFrame(float time, Angle angle, Angle angleAdjustmentForRotateDirection = default(Angle), bool rotateAtEndOfFrame = true)
			{
				Time = time;
				WorldAngle = angle;
				AngleAdjustmentForRotateDirection = angleAdjustmentForRotateDirection;
				RotateAtEndOfFrame = rotateAtEndOfFrame;
			}

			/// <summary>
			/// Chains to the angle overload. The look vector is converted with
			/// Angle.VectorToAngle2D against Vector3.ZERO, and its Radians value is passed on with
			/// the same optional defaults.
			/// </summary>
			public DirectionKeyFrame(float arrivalTime, Vector3 lookVector, Angle angleAdjustmentForRotateDirection = default(Angle), bool rotateAtEndOfFrame = true) :
				this(arrivalTime, Angle.VectorToAngle2D(lookVector, Vector3.ZERO).Radians, angleAdjustmentForRotateDirection, rotateAtEndOfFrame)
			{
			}
		}
	}
}
