/*
 * Instantiable utility class whose only member is an empty constructor marked NoInlining, so
 * creating one yields a bare object.
 */
using Ixtarex.Aspects;
using Ixtarex.Engine;
using Ixtarex.Engine.Assets;
using Ixtarex.Engine.GameUtils;
using Ixtarex.Engine.UI.Flash;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Events;
using Ixtarex.Engine.UI.Flash.Geom;
using Ixtarex.Engine.UI.Flash.Text;
using Ixtarex.Util;
using Ixtarex.Util.Content;
using System.Runtime.CompilerServices;
using Ixtarex.Devtools;

namespace UserInterface.Utilities
{
    public class DisplayObjectUtilities
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DisplayObjectUtilities()
        {
        }
    }
}
