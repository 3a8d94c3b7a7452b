/*
 * Defines a StatsStarBase subtype whose only additions are an explicitly implemented IFastAccess
 * member and a static FastTokenKey-to-int map shared by every instance of this class.
 */
using Ixtarex.Aspects;
using Ixtarex.Engine.UI.Flash.Display;

namespace UserInterface.Menus.Shared.Rooms {
    using System.Runtime.CompilerServices;
    using System.Collections.Generic;
    
    public class StatsStarSmall : StatsStarBase, IFastAccess {
        
        static System.Collections.Generic.Dictionary<Ixtarex.Aspects.FastTokenKey, int> __FastAccessMap;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public StatsStarSmall() : 
                base() {
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        void Ixtarex.Aspects.IFastAccess.SetFastValue(int token, int level, object value) {
        }
    }
}
