/*
 * A MovieClip subclass implementing IFastAccess whose one method, SetData, takes a HintType.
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
    public class WhatsNewDifficulty:MovieClip,IFastAccess
    {
        /// <summary>
        /// HintType is written unqualified and resolves through this file's using directives;
        /// WhatsNewTips.SetData has the same signature but is a separate method.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetData(HintType type) { }
        public WhatsNewDifficulty() { }
        [MethodImpl(MethodImplOptions.NoInlining)]
        void IFastAccess.SetFastValue(int token, int level, object value) { }
        static Dictionary<FastTokenKey, int> __FastAccessMap;
    }
}
