/*
 * A MovieClip subclass holding one WhatsNewEmotesHint and two WhatsNewEmoteText children, with a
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
    public class WhatsNewEmotes:MovieClip,IFastAccess
    {
        public WhatsNewEmotesHint emotesHint;
        public WhatsNewEmoteText emoteText1;
        /// <summary>
        /// Has the same type as emoteText1, so the two children are told apart only by field name.
        /// </summary>
        public WhatsNewEmoteText emoteText2;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetData() { }
        public WhatsNewEmotes() { }
        [MethodImpl(MethodImplOptions.NoInlining)]
        void IFastAccess.SetFastValue(int token, int level, object value) { }
        static Dictionary<FastTokenKey, int> __FastAccessMap;
    }
}
