/*
 * Controller version of the throw-timing hints. SetData picks which timing tips are highlighted
 * from a controller hint type. PressAtTheRight lights only the pitch timing tip.
 * PressButtonInDifferentTimes lights the good, perfect and poor tips together with pitch timing
 * off. Any other type clears all four. The sub-pitcher, stamina and throw children are held as
 * fields, and SetData does not touch them.
 */
using System.Collections.Generic;
using Ixtarex.Engine.UI.Flash;
using Ixtarex.Aspects;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Casper.Display;
using Ixtarex.Engine.UI.Flash.Text;


namespace UserInterface.Menus.Shared.Tutorial
{
    public partial class PitchingThrowControllerLayout : MovieClip, IFastAccess
    {
        static Dictionary<FastTokenKey, int> __FastAccessMap;
        public PitchTiming pitchTiming;
        public GoodTiming goodTiming;
        public PerfectTiming perfectTiming;
        public PoorTiming poorTiming;

        public SubPitcher subPitcher;
        public PitchStamina pitchStamina;
        public ThrowPitch throwPitch;


        public void SetData(Hint.ControllerHintType type)
        {
            switch (type)
            {
                case Hint.ControllerHintType.PressAtTheRight:
                    pitchTiming.TipButton(true);
                    goodTiming.TipButton(false);
                    perfectTiming.TipButton(false);
                    poorTiming.TipButton(false);
                    break;
                // The three timing-quality tips are always switched together, never one at a time.
                case Hint.ControllerHintType.PressButtonInDifferentTimes:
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
