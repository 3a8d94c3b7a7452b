/*
 * Lists which control points a Bezier curve element has, including two modes where one of the
 * points is a reflection.
 */
using Ixtarex.Engine;
using Game.Utils;

namespace SharedComponents.Component
{
	public enum BezierCurveElementMode
	{
		NoControlPoints,
		PreControlPointOnly,
		PostControlPointOnly,
		BothControlPoint,
		PreControlPointIsReflection,
		PostControlPointIsReflection
	}
}
