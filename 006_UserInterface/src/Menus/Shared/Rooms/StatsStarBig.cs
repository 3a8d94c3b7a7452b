/*
 * Defines three star-display variants, StatsStarBig, StatsStarIntro and StatsStarHuge, each
 * derived from StatsStarBase. Each adds nothing but an explicit IFastAccess member and its own
 * static map keyed by FastTokenKey. Their base is StatsStarBase, singular, which is a different
 * name from the StatsStarsBase that the card star fields are typed as.
 */
using Ixtarex.Aspects;
using Ixtarex.Engine.UI.Flash.Display;

namespace UserInterface.Menus.Shared.Rooms {
    using System.Runtime.CompilerServices;
    using System.Collections.Generic;
    using global::UserInterface.Menus.Shared.Rooms;
    
    
    public partial class StatsStarBig : StatsStarBase, IFastAccess {
        
        /// <summary>
        /// Static fields belong to their declaring type, so each of the three classes here keeps
        /// its own dictionary even though they share one name.
        /// </summary>
        static System.Collections.Generic.Dictionary<Ixtarex.Aspects.FastTokenKey, int> __FastAccessMap;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public StatsStarBig() : 
                base() {
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        void Ixtarex.Aspects.IFastAccess.SetFastValue(int token, int level, object value) {
        }
    }
    
    public class StatsStarIntro : StatsStarBase, IFastAccess {
        
        static System.Collections.Generic.Dictionary<Ixtarex.Aspects.FastTokenKey, int> __FastAccessMap;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public StatsStarIntro() : 
                base() {
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        void Ixtarex.Aspects.IFastAccess.SetFastValue(int token, int level, object value) {
        }
    }
    
    public class StatsStarHuge : StatsStarBase, IFastAccess {
        
        static System.Collections.Generic.Dictionary<Ixtarex.Aspects.FastTokenKey, int> __FastAccessMap;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public StatsStarHuge() : 
                base() {
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        void Ixtarex.Aspects.IFastAccess.SetFastValue(int token, int level, object value) {
        }
    }
}
