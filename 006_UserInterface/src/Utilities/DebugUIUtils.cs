/*
 * Static debug helper with one method, TraceObjectGlobalPosition, whose empty body produces no
 * output.
 */
using Ixtarex.Engine.UI.Flash.Display;
using SharedComponents.UserInterface.Utils;
using System.Runtime.CompilerServices;
using Ixtarex.Devtools;

namespace UserInterface.Utilities
{
    public static class DebugUIUtils
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void TraceObjectGlobalPosition(DisplayObject displayObject) { }
    }
}
