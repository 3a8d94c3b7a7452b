/*
 * A horizontal fill bar that is clipped by a mask, and setting its width slides that mask instead
 * of resizing the fill.
 */
using System.Collections;
using System.Collections.Generic;
using Ixtarex.Aspects;
using Ixtarex.Casper.Debug;
using Ixtarex.Casper.Display;
using Ixtarex.Engine.UI.Flash.Display;
using StrEnumerator = System.Collections.Generic.IEnumerator<object>;
using StrEx = System.Collections.Generic.IEnumerable<object>;
namespace UserInterface.Shared.Menus
{
    public class LeagueFillBar : MovieClip, IFastAccess
    {
        public MovieClip fillMask;
        public MovieClip fillBarFill;

        public LeagueFillBar()
        {
            fillBarFill.Mask = fillMask;
        }

        public override float Width
        {
            // For example, a fill 200 wide and a value of 50 place the mask at X = -200 + 50 + 3 =
            // -147.
            set { fillMask.X = -fillBarFill.Width + value + 3; }
        }
    }
}
