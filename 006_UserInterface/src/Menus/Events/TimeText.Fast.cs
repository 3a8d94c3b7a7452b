/*
 * Token stub for TimeText, with an empty map and no fields. GetFastToken gives 0 plus the level in
 * bits 24 and up for any key, the setter does nothing and the getter always returns null. No base
 * class is consulted.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Ixtarex.Aspects;
using Ixtarex.Casper.Text;

namespace UserInterface.Menus.Events
{
    public partial class TimeText : IFastAccess
    {
        private static Dictionary<FastTokenKey, int> __FastAccessMap;

        [MethodImpl(MethodImplOptions.Synchronized)]
        protected static int GetFastToken(FastTokenKey fastTokenKey, int level)
        {
            if (__FastAccessMap == null) TimeText.__FastAccessMap = new Dictionary<FastTokenKey, int>(0);
            Int32 result;
            __FastAccessMap.TryGetValue(fastTokenKey, out result);

            result |= (level << 24);
            return result;
        }

        void IFastAccess.SetFastValue(int token, int level, object value)
        {
        }
        object IFastAccess.GetFastValue(int token, int level)
        {
            return null;
        }
    }
}
