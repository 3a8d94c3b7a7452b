/*
 * A MovieClip subclass implementing IFastAccess that exposes a public child clip, timeUpText.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Ixtarex.Aspects;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Text;
namespace UserInterface.Menus.Reconnect
{
    public partial class ReconnectTimesUp:MovieClip,IFastAccess
    {
        public MovieClip timeUpText;
        public ReconnectTimesUp() { }
        [MethodImpl(MethodImplOptions.NoInlining)]
        void IFastAccess.SetFastValue(int token, int level, object value) { }
        /// <summary>
        /// A static map for this type alone, separate from the same-named maps in the other
        /// classes.
        /// </summary>
        static Dictionary<FastTokenKey, int> __FastAccessMap;
    }
}
