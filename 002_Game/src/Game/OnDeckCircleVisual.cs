/*
 * A component holding a write-only club name and forwarding fast-access writes to FieldAccessMap;
 * FieldVisual keeps home and away lists of these.
 */
using Ixtarex.Aspects;
using Ixtarex.Engine;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Game
{
    public class OnDeckCircleVisual : Component, IFastAccess
    {
        string clubName;

        private static Dictionary<FastTokenKey, int> __FastAccessMap;

        public string ClubName { [MethodImpl(MethodImplOptions.NoInlining)] set => clubName = value; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void IFastAccess.SetFastValue(int token, int level, object value)
        {
            FieldAccessMap.SetFastValue(token, level, value);
        }
    }
}
