/*
 * Defines three StatsStarsBase subtypes: a small right, a big left and a big right variant. None
 * adds fields or public methods. Each implements IFastAccess explicitly and keeps its own static
 * map keyed by FastTokenKey, separate from the others.
 */
using Ixtarex.Aspects;
using Ixtarex.Engine.UI.Flash.Display;

namespace UserInterface.Menus.Shared.Rooms {
    using System.Runtime.CompilerServices;
    using global::UserInterface.Menus.Shared.Rooms;
    
    
    public partial class StatsStarsSmallRight : StatsStarsBase, IFastAccess {
        
        static System.Collections.Generic.Dictionary<Ixtarex.Aspects.FastTokenKey, int> __FastAccessMap;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public StatsStarsSmallRight() : 
                base() {
        }
        
        /// <summary>
        /// Every class here lists IFastAccess in its own base list. A call through that interface
        /// therefore reaches the explicit member of the instance's own class.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void Ixtarex.Aspects.IFastAccess.SetFastValue(int token, int level, object value) {
        }
    }
    
    public class StatsStarsBigLeft : StatsStarsBase, IFastAccess {
        
        static System.Collections.Generic.Dictionary<Ixtarex.Aspects.FastTokenKey, int> __FastAccessMap;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public StatsStarsBigLeft() : 
                base() {
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        void Ixtarex.Aspects.IFastAccess.SetFastValue(int token, int level, object value) {
        }
    }
    
    public partial class StatsStarsBigRight : StatsStarsBase, IFastAccess {
        
        static System.Collections.Generic.Dictionary<Ixtarex.Aspects.FastTokenKey, int> __FastAccessMap;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public StatsStarsBigRight() : 
                base() {
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        void Ixtarex.Aspects.IFastAccess.SetFastValue(int token, int level, object value) {
        }
    }
}
