/*
 * Defines a help box built on GenericTab that holds a label clip, a background clip for it and an
 * info button. It is filled from the same AthleteAttributeData type that a training stat row's
 * SetData receives. It overrides State and implements IFastAccess explicitly with its own static
 * map.
 */
using Ixtarex.Aspects;
using Ixtarex.Engine.UI.Flash.Display;
using UserInterface.Menus.Shared.Rooms;

namespace UserInterface.Menus.Shared.Rooms {
    using System.Runtime.CompilerServices;
    using Ixtarex.Engine.UI.Flash.Events;
    using UserInterface.Menus.Shared.Interactive;
    
    
    public class AthleteTrainingCardStatHelpBox : global::GenericTab, IFastAccess {
        
        public Ixtarex.Engine.UI.Flash.Display.MovieClip label;
        
        public Ixtarex.Engine.UI.Flash.Display.MovieClip labelBackground;

        public InfoButton infoButton;

        static System.Collections.Generic.Dictionary<Ixtarex.Aspects.FastTokenKey, int> __FastAccessMap;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public AthleteTrainingCardStatHelpBox() : 
                base() {
        }
        
        /// <summary>
        /// Only the setter is overridden. C# lets an override replace a single accessor, so reading
        /// State still goes to the inherited getter, provided the base declares one.
        /// </summary>
        public override string State {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
            }
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetData(UserInterface.AthleteAttributeData data) {
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        void Ixtarex.Aspects.IFastAccess.SetFastValue(int token, int level, object value) {
        }
    }
}
