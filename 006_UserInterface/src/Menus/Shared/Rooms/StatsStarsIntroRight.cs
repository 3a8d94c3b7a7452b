/*
 * Defines two StatsStarsBase subtypes, a right and a left intro variant, with identical shape.
 * Each adds only an explicitly implemented IFastAccess member and its own static map. Because both
 * derive from StatsStarsBase, either one can fill a StatsStarsBase field such as stat1 on the
 * comparison card.
 */
using Ixtarex.Aspects;
using Ixtarex.Engine.UI.Flash.Display;

namespace UserInterface.Menus.Shared.Rooms {
    using System.Runtime.CompilerServices;
    using System.Collections.Generic;
    using global::UserInterface.Menus.Shared.Rooms;
    
    public class StatsStarsIntroRight : StatsStarsBase, IFastAccess {
        
        static System.Collections.Generic.Dictionary<Ixtarex.Aspects.FastTokenKey, int> __FastAccessMap;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public StatsStarsIntroRight() : 
                base() {
        }
        
        /// <summary>
        /// Explicit, so this member is reached only through an IFastAccess reference and never as a
        /// public method on the star row.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void Ixtarex.Aspects.IFastAccess.SetFastValue(int token, int level, object value) {
        }
    }
    
    public class StatsStarsIntroLeft : StatsStarsBase, IFastAccess {
        
        static System.Collections.Generic.Dictionary<Ixtarex.Aspects.FastTokenKey, int> __FastAccessMap;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public StatsStarsIntroLeft() : 
                base() {
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        void Ixtarex.Aspects.IFastAccess.SetFastValue(int token, int level, object value) {
        }
    }
}
