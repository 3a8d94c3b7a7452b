/*
 * A Hint subclass implementing IFastAccess that adds no instance fields, giving WhatsNewBunting's
 * tip1 its own distinct type.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Ixtarex.Aspects;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Text;
using Game;
using UserInterface.Menus.Shared.Tutorial;
using Ixtarex.Engine.Engine.Utilities;
namespace UserInterface.Menus.WhatsNew
{
    public class WhatsNewBuntingTip1:Hint,IFastAccess
    {
        public WhatsNewBuntingTip1() { }
        [MethodImpl(MethodImplOptions.NoInlining)]
        void IFastAccess.SetFastValue(int token, int level, object value) { }
        /// <summary>
        /// Static, so one map serves all instances, separate from WhatsNewBuntingTip2's map.
        /// </summary>
        static Dictionary<FastTokenKey, int> __FastAccessMap;
    }
}
