/*
 * Token access for TitleSmall, which adds no fields. Its empty map makes every lookup miss, so
 * GetFastToken returns LocalizedTextBox's static lookup at level + 1. SetFastValue and
 * GetFastValue act only for nonzero levels, passing them to base methods with level - 1. At level
 * 0 the setter does nothing and the getter returns null.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Ixtarex.Aspects;
using SharedComponents.UserInterface.Text;

namespace UserInterface.Menus.Events
{
    public partial class TitleSmall : IFastAccess
    {
        private static Dictionary<FastTokenKey, int> __FastAccessMap;

        [MethodImpl(MethodImplOptions.Synchronized)]
        protected static int GetFastToken(FastTokenKey fastTokenKey, int level)
        {
            if (__FastAccessMap == null) TitleSmall.__FastAccessMap = new Dictionary<FastTokenKey, int>(0);
            Int32 result;
            if (!__FastAccessMap.TryGetValue(fastTokenKey, out result)) result = LocalizedTextBox.__ne3d4c169e652bd281002979e(fastTokenKey, level + 1); else
            result |= (level << 24);
            return result;
        }

        void IFastAccess.SetFastValue(int token, int level, object value)
        {
            if (level != 0) base.__n93c51a8a61f0a7dde6eca4fe(token, level - 1, value);
        }
        object IFastAccess.GetFastValue(int token, int level)
        {
            Object result = null;
            if (level != 0) result = base.__n7e112281d370f3d69a0cd4d1(token, level - 1);

            return result;
        }
    }
}
