/*
 * A page indicator of up to four dots: SetData builds the dot list, resets every dot to its
 * disabled frame and shows only the first numDots dots, and ActivateDot then marks one dot
 * enabled.
 */
using System.Runtime.CompilerServices;
using Ixtarex.Aspects;
using Ixtarex.Engine.UI.Flash.Display;
using System.Collections.Generic;

namespace UserInterface.HUD.Pitching
{
    public class PitchPager : MovieClip, IFastAccess
    {
        public MovieClip dot1;
        public MovieClip dot2;
        public MovieClip dot3;
        public MovieClip dot4;

        public List<MovieClip> dots;
        private const string DOT_ENABLED_FRAME = "enabled";
        private const string DOT_DISABLED_FRAME = "disabled";

        [MethodImpl(MethodImplOptions.NoInlining)]
        public PitchPager()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetData(int numDots)
        {
            this.dot3.Visible = numDots > 2;
            this.dot4.Visible = numDots > 3;

            // The list is rebuilt on each call, and ActivateDot reads it, so SetData must run
            // first or dots is still null.
            this.dots = new List<MovieClip> { this.dot1, this.dot2, this.dot3, this.dot4 };

            // Example: numDots = 3 leaves dot1 to dot3 visible and dot4 hidden; 0 hides all four,
            // and any value above 4 shows all four.
            this.dots.ForEach(dot => { dot.GotoAndStop(DOT_DISABLED_FRAME); });

            // show only the desired amount of dots
            for (int index = 0; index < this.dots.Count; index++)
                this.dots[index].Visible = index < numDots;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ActivateDot(int id)
        {
            // Every dot goes back to disabled first, so at most one is enabled; an id outside 0 to
            // 3 leaves none enabled.
            this.dots.ForEach(dot => { dot.GotoAndStop(DOT_DISABLED_FRAME); });

            for (int index = 0; index < this.dots.Count; index++)
                if (index == id)
                    this.dots[index].GotoAndStop(DOT_ENABLED_FRAME);
        }
        #region IFastAccess Related
        [MethodImpl(MethodImplOptions.NoInlining)]
        void IFastAccess.SetFastValue(int token, int level, object value)
        {
        }
        #endregion
    }
}
