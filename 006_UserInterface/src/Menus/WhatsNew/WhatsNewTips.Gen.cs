/*
 * A MovieClip subclass implementing IFastAccess with SetData taking a HintType, the same signature
 * as WhatsNewDifficulty.SetData.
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
    public class WhatsNewTips:MovieClip,IFastAccess
    {
        /// <summary>
        /// Declared without override, so it is a new method on this type and unrelated to the
        /// matching method in WhatsNewDifficulty.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetData(HintType type) { }
        public WhatsNewTips() { }
        [MethodImpl(MethodImplOptions.NoInlining)]
        void IFastAccess.SetFastValue(int token, int level, object value) { }
        static Dictionary<FastTokenKey, int> __FastAccessMap;
    }
}
