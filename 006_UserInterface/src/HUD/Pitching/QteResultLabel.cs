/*
 * Specializes GenericLabel, the label type that PitchBar uses for resultLabel, and adds only the
 * shared fast-access map and its IFastAccess setter.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Ixtarex.Aspects;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Utils;
using Ixtarex.Casper.UI;
using UserInterface.Menus.Shared;

namespace UserInterface.HUD.Pitching
{
    public class QteResultLabel : GenericLabel, IFastAccess
    {
        private static Dictionary<FastTokenKey, int> __FastAccessMap;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public QteResultLabel()
        {
        }
        /// <summary>
        /// Explicit, so callers need an IFastAccess reference to reach it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void IFastAccess.SetFastValue(int token, int level, object value)
        {
        }
    }
}
