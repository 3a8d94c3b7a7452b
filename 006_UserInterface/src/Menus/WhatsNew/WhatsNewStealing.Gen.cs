/*
 * A MovieClip subclass implementing IFastAccess that holds a WhatsNewStealingHint child and a
 * parameterless SetData method.
 */
using Ixtarex.Engine.UI.Flash.Display;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Ixtarex.Aspects;
using Ixtarex.Engine.UI.Flash.Text;
using Game;
using static UserInterface.Menus.Shared.Tutorial.Hint;
using Ixtarex.Engine.Engine.Utilities;
namespace UserInterface.Menus.WhatsNew
{
    public class WhatsNewStealing:MovieClip,IFastAccess
    {
        /// <summary>
        /// Public and not readonly, so any holder of the instance can replace the hint reference.
        /// </summary>
        public WhatsNewStealingHint stealingHint;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetData() { }
        public WhatsNewStealing() { }
        [MethodImpl(MethodImplOptions.NoInlining)]
        void IFastAccess.SetFastValue(int token, int level, object value) { }
        static Dictionary<FastTokenKey, int> __FastAccessMap;
    }
}
