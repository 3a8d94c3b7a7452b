/*
 * Extends the comparison card with a perk icon button on top of everything the base card holds. It
 * lists IFastAccess again and declares its own static map, so its map is kept apart from the base
 * card's.
 */
using Ixtarex.Aspects;
using Ixtarex.Engine.UI.Flash.Display;

namespace UserInterface.Menus.Shared.Rooms {
    using System.Runtime.CompilerServices;
    using global::UserInterface.Menus.Shared.Rooms;
    using global::UserInterface.Menus.Shared.Cards;
    
    
    /// <summary>
    /// Card de comparatie atleti
    /// </summary>
    public class AthleteComparisonCardBigBase : AthleteComparisonCardBase, IFastAccess {
        
        public PerkIconButton perkButton;

        static System.Collections.Generic.Dictionary<Ixtarex.Aspects.FastTokenKey, int> __FastAccessMap;
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public AthleteComparisonCardBigBase() : 
                base() {
        }
        
        /// <summary>
        /// This class re-implements IFastAccess, so interface calls on its instances land here and
        /// not in the base card's explicit version. C# has no syntax to call that base version from
        /// here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void Ixtarex.Aspects.IFastAccess.SetFastValue(int token, int level, object value) {
        }
    }
}
