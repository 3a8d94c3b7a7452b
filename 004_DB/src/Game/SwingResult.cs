/*
 * Plain value holding one swing's outcome: the bat section hit, the timing result and two progress
 * values.
 */
using System.Runtime.CompilerServices;
using SharedComponents.Component;
using Ixtarex.Engine.Math;
using DB;

namespace Game
{
    public struct SwingResult
    {
        public DB.BatHitSections	batHitSection;
        public SwingTimingResults	swingTimingResult;
        public float				progressOfSwingAtResult;
        public float				progressThroughTimingWindow;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SwingResult(DB.BatHitSections batHitSection, SwingTimingResults swingTimingResult, float progressOfSwingAtResult, float percentageThroughTimingWindow)
        {
            // this. is needed where parameter names shadow the fields; the fourth argument has a
            // different name, so it lands in progressThroughTimingWindow without it.
            this.batHitSection = batHitSection;
            this.swingTimingResult = swingTimingResult;
            this.progressOfSwingAtResult = progressOfSwingAtResult;
            progressThroughTimingWindow = percentageThroughTimingWindow;
        }
    }
}
