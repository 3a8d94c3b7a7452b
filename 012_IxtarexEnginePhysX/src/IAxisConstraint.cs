/*
 * Describes a constraint axis through settable local and world-space rotations and read-only axis
 * vectors.
 */
using Ixtarex.Engine.Math;

namespace Ixtarex.Engine.PhysX
{
	public interface IAxisConstraint
	{
		Quaternion AxisRotation { get;  set; }

		Quaternion AxisRotationInWorldSpace { get;  set; }

		Vector3 Axis { get; }

		Vector3 AxisInWorldSpace { get;  }
	}
}
