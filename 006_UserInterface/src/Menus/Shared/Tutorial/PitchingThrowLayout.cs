/*
 * Default (non-controller) version of the throw-timing hints, driven by Hint.HintType.
 * PressAtTheRight highlights only the pitch timing tip. PressButtonInDifferentTimes highlights the
 * good, perfect and poor tips together. Every other type clears all four, which is how
 * PitchingTutorial's throw page resets them with the Default hint. The sub-pitcher, stamina and
 * throw children are not touched.
 */
using System.Collections.Generic;
using Ixtarex.Engine.UI.Flash;
using Ixtarex.Aspects;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Casper.Display;
using Ixtarex.Engine.UI.Flash.Text;


namespace UserInterface.Menus.Shared.Tutorial
{
    public partial class PitchingThrowLayout : MovieClip, IFastAccess
    {
        static Dictionary<FastTokenKey, int> __FastAccessMap;
        public PitchTiming pitchTiming;
        public GoodTiming goodTiming;
        public PerfectTiming perfectTiming;
        public PoorTiming poorTiming;

        public SubPitcher subPitcher;
        public PitchStamina pitchStamina;
        public ThrowPitch throwPitch;


        public void SetData(Hint.HintType type)
        {
            switch (type)
            {
                case Hint.HintType.PressAtTheRight:
                   pitchTiming.TipButton(true);
                   goodTiming.TipButton(false);
                   perfectTiming.TipButton(false);
                   poorTiming.TipButton(false);
                   break;
                // Good, perfect and poor are lit as a group, with pitch timing switched off.
                case Hint.HintType.PressButtonInDifferentTimes:
                   pitchTiming.TipButton(false);
                   goodTiming.TipButton(true);
                   perfectTiming.TipButton(true);
                   poorTiming.TipButton(true);
                   break;
               default:
                   pitchTiming.TipButton(false);
                   goodTiming.TipButton(false);
                   perfectTiming.TipButton(false);
                   poorTiming.TipButton(false);
                   break;
            }
        }
    }
}
