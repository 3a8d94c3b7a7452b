/*
 * A Hint subclass implementing IFastAccess that adds no instance fields and serves as the type of
 * WhatsNewEmotes.emotesHint.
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
    public class WhatsNewEmotesHint:Hint,IFastAccess
    {
        public WhatsNewEmotesHint() { }
        [MethodImpl(MethodImplOptions.NoInlining)]
        void IFastAccess.SetFastValue(int token, int level, object value) { }
        /// <summary>
        /// Static, so one map serves all instances of this type.
        /// </summary>
        static Dictionary<FastTokenKey, int> __FastAccessMap;
    }
}
