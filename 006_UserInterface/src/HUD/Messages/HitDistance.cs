/*
 * A HUD message clip whose body child clip shows a distance: setting Distance stops body on the
 * frame numbered by that integer, so each distance value needs a matching frame in body's
 * timeline.
 */
using Ixtarex.Aspects;
using System.Runtime.CompilerServices;

namespace UserInterface.HUD.Messages
{
    public partial class HitDistance : MessageBase, IFastAccess
    {
        public Ixtarex.Engine.UI.Flash.Display.MovieClip body;

        #region ClipView
        [MethodImpl(MethodImplOptions.NoInlining)]
        public HitDistance()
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

        public int Distance
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // The value is used as a frame number, not a label, and is not clamped; for
                // example, Distance = 12 stops body on frame 12.
                body.gotoAndStop(value);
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
