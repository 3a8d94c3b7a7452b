/*
 * A component with no behaviour beyond forwarding fast-access writes to FieldAccessMap;
 * FieldVisual keeps home and away lists of these.
 */
using Ixtarex.Aspects;
using Ixtarex.Engine;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Game
{
    public class DugoutVisual : Component, IFastAccess
    {
        private static Dictionary<FastTokenKey, int> __FastAccessMap;

        [MethodImpl(MethodImplOptions.NoInlining)]
        void IFastAccess.SetFastValue(int token, int level, object value)
        {
            FieldAccessMap.SetFastValue(token, level, value);
        }
    }
}
