/*
 * Six modes for which control points a curve element uses, two marked as reflections.
 */
namespace SharedComponents.Component
{
    public enum BezierCurveElementMode
    {
        NoControlPoints,
        PreControlPointOnly,
        PostControlPointOnly,
        BothControlPoint,

        PreControlPointIsReflection,
        PostControlPointIsReflection,
    }
}
