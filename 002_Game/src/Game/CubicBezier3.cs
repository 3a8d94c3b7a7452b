/*
 * Holds the four 3D control points P0 to P3 of a cubic Bézier. The constructor assigns them in
 * argument order.
 */
using Ixtarex.Engine;
using Ixtarex.Util;

using Quaternion = Ixtarex.Engine.Quaternion;

namespace Game
{
	public partial struct CubicBezier3
	{
		public Vector3 P0, P1, P2, P3;

		public CubicBezier3(Vector3 p0, Vector3 p1, Vector3 p2, Vector3 p3)
		{
			P0 = p0;
			P1 = p1;
			P2 = p2;
			P3 = p3;
		}
	}
}
