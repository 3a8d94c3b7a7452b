/*
 * A MovieClip subclass implementing IFastAccess that exposes a child clip in numberText and an
 * integer setter, SetValue.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Ixtarex.Aspects;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Text;
using Game;
using Ixtarex.Engine.Engine.Utilities;
namespace UserInterface.Menus.Reconnect
{
    public partial class ReconnectNumberAnim:MovieClip,IFastAccess
    {
        /// <summary>
        /// Public and not readonly, so any holder of the instance can replace this clip reference.
        /// </summary>
        public MovieClip numberText;
        public ReconnectNumberAnim() { }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetValue(int value) { }
        [MethodImpl(MethodImplOptions.NoInlining)]
        void IFastAccess.SetFastValue(int token, int level, object value) { }
        static Dictionary<FastTokenKey, int> __FastAccessMap;
    }
}
