/*
 * A HUD message clip, derived from MessageBase, that holds a newPitcherText child clip, has a
 * protected constructor so only derived types can create it directly, and offers a parameterless
 * public SetLanguage.
 */
using System.Runtime.CompilerServices;
using Ixtarex.Aspects;

namespace UserInterface.HUD.Messages
{
    public class NewPitcher : MessageBase, IFastAccess
    {
        public Ixtarex.Engine.UI.Flash.Display.MovieClip newPitcherText;

        #region ClipView
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected NewPitcher()
        {

        }
        #endregion

        #region PublicMethods
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetLanguage()
        {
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
