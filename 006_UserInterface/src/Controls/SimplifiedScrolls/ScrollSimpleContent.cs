/*
 * A movie clip whose Height setter adds ScrollContentHeightOffset to every height it is given.
 */
using Ixtarex.Aspects;
using Ixtarex.Casper.Display;
using Ixtarex.Engine.UI.Flash.Display;
using System.Runtime.CompilerServices;

namespace UserInterface.Controls.SimplifiedScrolls
{
    public class ScrollSimpleContent : MovieClip, IFastAccess
    {
        public int ScrollContentHeightOffset;

        public override float Height
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // Setting 500 with an offset of 40 stores 540. The offset field defaults to 0.
                base.Height = value + ScrollContentHeightOffset;
            }
        }
    }
}
