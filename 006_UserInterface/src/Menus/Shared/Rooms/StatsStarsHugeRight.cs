/*
 * Defines a StatsStarsBase subtype, the same base type as the card star fields, so an instance can
 * be assigned to them. It adds only an explicit IFastAccess member and a per-class static map.
 */
using Ixtarex.Aspects;
using Ixtarex.Engine.UI.Flash.Display;

namespace UserInterface.Menus.Shared.Rooms {
    using System.Runtime.CompilerServices;
    using System.Collections.Generic;
    using global::UserInterface.Menus.Shared.Rooms;
    
    
    public class StatsStarsHugeRight : StatsStarsBase, IFastAccess {
        
        static System.Collections.Generic.Dictionary<Ixtarex.Aspects.FastTokenKey, int> __FastAccessMap;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public StatsStarsHugeRight() : 
                base() {
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        void Ixtarex.Aspects.IFastAccess.SetFastValue(int token, int level, object value) {
        }
    }
}
