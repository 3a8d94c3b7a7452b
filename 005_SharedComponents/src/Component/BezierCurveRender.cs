/*
 * A spline render component that holds, through a write-only property, the BezierCurve it is
 * given.
 */
using Ixtarex.Engine;
using Ixtarex.Util;
using System.ComponentModel;
using Ixtarex.Aspects;

namespace SharedComponents.Component
{
    public class BezierCurveRender : SplineRender
    {
        #region Private Attributes
        private BezierCurve m_curve;
        #endregion

        #region Source
        public BezierCurve BezierCurve { set { m_curve = value; } }

        public BezierCurveRender() { }
        #endregion
    }
}
