/*
 * Builds an athlete comparison card: a MovieClip that holds one small athlete card and four star
 * rows. It is filled through setters that take detail data, base card data or a list of attribute
 * data, and it takes a perk-click callback typed Action<object>. A private list with the same
 * element type sits beside the four public star fields. Its IFastAccess member is implemented
 * explicitly. A static map keyed by FastTokenKey is shared by every instance of this exact class.
 */
using Ixtarex.Aspects;
using Ixtarex.Engine.UI.Flash.Display;

namespace UserInterface.Menus.Shared.Rooms {
    using System.Runtime.CompilerServices;
    using System;
    using global::UserInterface.Menus.Shared.Rooms;
    using global::UserInterface.Menus.Shared.Cards;
    
    
    /// <summary>
    /// Card de comparatie atleti
    /// </summary>
    public partial class AthleteComparisonCardBase : MovieClip, IFastAccess {
        
        public AthleteCardSmall athleteCard;
        
        public StatsStarsBase stat1;
        
        public StatsStarsBase stat2;
        
        public StatsStarsBase stat3;
        
        public StatsStarsBase stat4;
        
        /// <summary>
        /// Private, so outside code sees only stat1 to stat4. Because its element type matches
        /// those fields, the same rows can also be handled by index.
        /// </summary>
        System.Collections.Generic.List<global::UserInterface.Menus.Shared.Rooms.StatsStarsBase> statsList;

        /// <summary>
        /// Static, so one dictionary serves every instance of this class. A subclass that declares
        /// a field of the same name gets a separate dictionary and hides this one.
        /// </summary>
        static System.Collections.Generic.Dictionary<Ixtarex.Aspects.FastTokenKey, int> __FastAccessMap;
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public AthleteComparisonCardBase() : 
                base() {
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetData(UserInterface.AthleteCardDetailsData data) {
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetPerkClickCallback(Action<object> callback) {
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetCardData(UserInterface.AthleteCardBaseData cardData) {
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetStats(System.Collections.Generic.List<UserInterface.AthleteAttributeData> stats) {
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ShowRisingStarPerk(DB.Athlete.ID athleteId, DB.Database database) {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ShowPersonalPerk(DB.Athlete.ID athleteId, DB.Database database) {
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void HidePerk() {
        }
        
        /// <summary>
        /// Explicit implementation: it can be called only through an IFastAccess reference, never
        /// as card.SetFastValue.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void Ixtarex.Aspects.IFastAccess.SetFastValue(int token, int level, object value) {
        }
    }
}
