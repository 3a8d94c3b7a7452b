/*
 * Defines the perk version of a training row. It has the same label, stars, add and remove buttons
 * and help box as AthleteTrainingCardStat but does not derive from it. Its three counters for
 * assigned, current and maximum stars are private. SetData takes a plain level and maximum level
 * instead of attribute data. The counter names match the current, assigned and maxStars parameters
 * of the panel's perk delegate and perk methods.
 */
using Ixtarex.Aspects;
using Ixtarex.Engine.UI.Flash.Display;
using UserInterface.Menus.Shared.Rooms;
using UserInterface.Menus.Shared.Interactive;

namespace UserInterface.Menus.Shared.Rooms {
    using Ixtarex.Engine.UI.Flash.Events;
    using System.Runtime.CompilerServices;
    using Ixtarex.Engine.UI.InteractiveControls;
    using Ixtarex.Engine.UI.Flash.Text;
    using global::UserInterface.Menus.Shared.Interactive;
    
    
    public class AthleteTrainingCardStatPerk : MovieClip, IFastAccess {
        
        public Textfield label;
        
        public StatsStarsBase stars;
        
        public AddButton btnIncrease;
        
        public RemoveButton btnDecrease;
        
        public AthleteTrainingCardStatHelpBox helpBox;
        
        /// <summary>
        /// Private, unlike the public assignedStars on AthleteTrainingCardStat, so a caller can't
        /// set it and must go through this class's methods.
        /// </summary>
        int assignedStars;
        
        int currentStars;
        
        int maxStars;

        static System.Collections.Generic.Dictionary<Ixtarex.Aspects.FastTokenKey, int> __FastAccessMap;
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public AthleteTrainingCardStatPerk() : 
                base() {
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ResetAssignedStars() {
        }
        
        /// <summary>
        /// animate defaults to false, so a two-argument call such as SetData(2, 5) passes false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetData(int level, int maxLevel, bool animate=false) {
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ToggleHelp() {
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void PressBack(object obj) {
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void IncreaseStat(object obj) {
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DecreaseStat(object obj) {
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        void Ixtarex.Aspects.IFastAccess.SetFastValue(int token, int level, object value) {
        }
    }
}
