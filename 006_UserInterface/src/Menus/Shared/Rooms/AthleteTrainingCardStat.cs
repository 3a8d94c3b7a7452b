/*
 * Defines one trainable stat row: a MovieClip with a text label, a star row, add and remove
 * buttons and a help box. It also holds two public ints, assignedStars and price, that any holder
 * can read and write. SetData takes one AthleteAttributeData plus two flags. The private
 * PressBack, IncreaseStat and DecreaseStat each take a single object, the shape of an
 * Action<object> handler. ResetAssignedStars, ToggleHelp and ShowIncreaseButton are the public
 * controls that a containing object can call.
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
    
    
    public class AthleteTrainingCardStat : MovieClip, IFastAccess {
        
        public Textfield label;
        
        public StatsStarsBase stars;
        
        public AddButton btnIncrease;
        
        public RemoveButton btnDecrease;
        
        public AthleteTrainingCardStatHelpBox helpBox;
        
        /// <summary>
        /// Public and writable, unlike the private counter of the same name in the perk row, so
        /// outside code can change it directly.
        /// </summary>
        public int assignedStars;
        
        public int price;

        static System.Collections.Generic.Dictionary<Ixtarex.Aspects.FastTokenKey, int> __FastAccessMap;
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public AthleteTrainingCardStat() : 
                base() {
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ResetAssignedStars() {
        }
        
        /// <summary>
        /// hasTrainingPoints is only a flag, so a row can't tell one remaining point from several.
        /// Any judgment based on the count has to be made by the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetData(UserInterface.AthleteAttributeData data, bool hasTrainingPoints, bool animate) {
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ToggleHelp() {
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ShowIncreaseButton(bool show) {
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
