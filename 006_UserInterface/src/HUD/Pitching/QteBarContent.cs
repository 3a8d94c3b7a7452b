/*
 * Wraps one child clip, bar, in a MovieClip that offers SetTint, which takes a 32-bit color value
 * and a float strength.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Ixtarex.Aspects;
using Ixtarex.Engine;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Filters;
using Ixtarex.Engine.UI.Flash.Utils;
using Ixtarex.Casper.UI;

namespace UserInterface.HUD.Pitching
{
    public class QteBarContent : MovieClip, IFastAccess
    {
        public MovieClip bar;
        private static Dictionary<FastTokenKey, int> __FastAccessMap;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public QteBarContent()
        {
        }
        /// <summary>
        /// UInt32 is the same type as uint, so callers can pass a uint color directly.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetTint(UInt32 color, float strength)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        void IFastAccess.SetFastValue(int token, int level, object value)
        {
        }
    }
}
