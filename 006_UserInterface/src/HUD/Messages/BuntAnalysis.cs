/*
 * A HUD message clip, derived from MessageBase, that holds three public child movie clips (hit,
 * txtHitName and textBackground), takes a DB.BatHitSectionsResult through a write-only Data
 * property, and has a private Stop helper that halts a given clip on its current frame.
 */
using System.Runtime.CompilerServices;
using Ixtarex.Aspects;

namespace UserInterface.HUD.Messages
{
    public class BuntAnalysis : MessageBase, IFastAccess
    {
        public Ixtarex.Engine.UI.Flash.Display.MovieClip hit;
        public Ixtarex.Engine.UI.Flash.Display.MovieClip txtHitName;
        public Ixtarex.Engine.UI.Flash.Display.MovieClip textBackground;
        float txtHitNameX;

        #region ClipView
        /// <summary>
        /// Protected, so only derived types can create this clip directly.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected BuntAnalysis()
        {
        }
        #endregion

        #region Private

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Stop(Ixtarex.Engine.UI.Flash.Display.MovieClip movie)
        {
            movie.Stop();
        }

        #endregion

        #region properties

        public DB.BatHitSectionsResult Data
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }
        #endregion

        #region IFastAccess Related
        [MethodImpl(MethodImplOptions.NoInlining)]
        void IFastAccess.SetFastValue(int token, int level, object value)
        {
        }
        #endregion
    }
}
