/*
 * A Hint subclass implementing IFastAccess that adds no instance fields; WhatsNewEmotes holds two
 * of these as emoteText1 and emoteText2.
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
    public class WhatsNewEmoteText:Hint,IFastAccess
    {
        public WhatsNewEmoteText() { }
        [MethodImpl(MethodImplOptions.NoInlining)]
        void IFastAccess.SetFastValue(int token, int level, object value) { }
        /// <summary>
        /// Static, so one map serves both text instances and all others of this type.
        /// </summary>
        static Dictionary<FastTokenKey, int> __FastAccessMap;
    }
}
