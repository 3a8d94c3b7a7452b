/*
 * Defines a MovieClip holding one child clip, numberText, with a SetValue(int) entry point and the
 * IFastAccess setter; the static __FastAccessMap is one table shared by every NumberAnim instance.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Ixtarex.Aspects;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Utils;
using Ixtarex.Casper.UI;

namespace UserInterface.HUD.Pitching
{
    public class NumberAnim : MovieClip, IFastAccess
    {
        public MovieClip numberText;
        private static Dictionary<FastTokenKey, int> __FastAccessMap;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public NumberAnim()
        {
        }
        //Method to change the numbers value when a perfect is made
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetValue(int value)
        {
        }
        /// <summary>
        /// Explicit interface implementation, so it is reachable only through an IFastAccess
        /// reference and not through a NumberAnim variable.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void IFastAccess.SetFastValue(int token, int level, object value)
        {
        }

   }
}
