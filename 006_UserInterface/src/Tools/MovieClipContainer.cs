/*
 * A movie-clip helper that adds a label check for subclasses and two pivot operations. CenterPivot
 * and CompensatePivotPosition share the same defaults: align on both axes, do not center to the
 * stage, and skip invisible children.
 */
using Ixtarex.Aspects;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Filters;
using UserInterface.Core;
namespace UserInterface.Tools
{
    public class MovieClipContainer : MovieClipAdvanced
    {
        /// <summary>
        /// Protected, so only subclasses can run this check on their own list of label names.
        /// </summary>
        protected void AssertLabels(string[] labelsToCheck)
        { }
        public void CenterPivot(PivotAlign alignDirection = PivotAlign.Both, bool centerToStage = false,
            bool skipInvisibleObjects = true)
        { }
        /// <summary>
        /// Takes exactly the same parameters and defaults as CenterPivot, so a call can switch
        /// between the two without changing its arguments.
        /// </summary>
        public void CompensatePivotPosition(PivotAlign alignDirection = PivotAlign.Both, bool centerToStage = false,
            bool skipInvisibleObjects = true)
        {
        }
    }
}
