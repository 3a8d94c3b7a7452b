/*
 * Defines a GenericLabel subtype that adds nothing beyond an explicitly implemented IFastAccess
 * member and a per-class static map from FastTokenKey to int.
 */
using Ixtarex.Aspects;
using Ixtarex.Engine.UI.Flash.Display;

namespace UserInterface.Menus.Shared.Rooms {
    using System.Runtime.CompilerServices;
    
    
    public class AthleteComparisonCardStatBig : GenericLabel, IFastAccess {

        static System.Collections.Generic.Dictionary<Ixtarex.Aspects.FastTokenKey, int> __FastAccessMap;
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public AthleteComparisonCardStatBig() : 
                base() {
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        void Ixtarex.Aspects.IFastAccess.SetFastValue(int token, int level, object value) {
        }
    }
}
