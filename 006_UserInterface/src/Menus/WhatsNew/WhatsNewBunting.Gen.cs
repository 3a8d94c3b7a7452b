/*
 * A MovieClip subclass holding two Hint-derived children, tip1 and tip2, with a parameterless
 * SetData method.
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
    public class WhatsNewBunting:MovieClip,IFastAccess
    {
        /// <summary>
        /// tip1 and tip2 have sibling types, WhatsNewBuntingTip1 and WhatsNewBuntingTip2, so an
        /// instance of one cannot be assigned to the other's field.
        /// </summary>
        public WhatsNewBuntingTip1 tip1;
        public WhatsNewBuntingTip2 tip2;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetData() { }
        public WhatsNewBunting() { }
        [MethodImpl(MethodImplOptions.NoInlining)]
        void IFastAccess.SetFastValue(int token, int level, object value) { }
        static Dictionary<FastTokenKey, int> __FastAccessMap;
    }
}
