/*
 * A HUD message clip that turns a hit result into one frame of its hit clip. Setting Data reads
 * the result's dataResult.Name and stops hit on one of nine labelled frames, l_1 to l_9. The hit
 * and txtHitName movie clips are public fields, and Stop halts any given clip in place.
 */
using System;
using System.Runtime.CompilerServices;
using Ixtarex.Aspects;

namespace UserInterface.HUD.Messages
{
    public partial class HitAnalysis : MessageBase, IFastAccess
    {
        public Ixtarex.Engine.UI.Flash.Display.MovieClip hit;
        public Ixtarex.Engine.UI.Flash.Display.MovieClip txtHitName;
        float txtHitNameX;
        #region ClipView
        [MethodImpl(MethodImplOptions.NoInlining)]
        public HitAnalysis()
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
                // Matching is exact and case-sensitive. A name outside the nine cases, or a null
                // Name, matches no case and leaves hit on whatever frame it already shows. A null
                // value or a null dataResult throws NullReferenceException here. Example: a result
                // named "Triple" stops hit on "l_6".
                switch(value.dataResult.Name)
                {
                    case "Ball":
                        hit.gotoAndStop("l_1");
                        break;
                    case "Strike":
                        hit.gotoAndStop("l_2");
                        break;
                    case "Foul":
                        hit.gotoAndStop("l_3");
                        break;
                    case "Poque":
                        hit.gotoAndStop("l_4");
                        break;
                    case "Quadruple":
                        hit.gotoAndStop("l_5");
                        break;
                    case "Triple":
                        hit.gotoAndStop("l_6");
                        break;
                    case "Double":
                        hit.gotoAndStop("l_7");
                        break;
                    case "Single":
                        hit.gotoAndStop("l_8");
                        break;
                    case "Up":
                        hit.gotoAndStop("l_9");
                        break;
                }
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
