/*
 * A public LoadFieldingHelper takes a target and a path, a private overload takes BitmapData plus
 * a dispose flag, and the constructor is empty. Neither load overload contains statements.
 */
using System.Runtime.CompilerServices;
using Ixtarex.Aspects;
using Ixtarex.Engine;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Util.Content;

namespace UserInterface.Utilities
{
    public class FieldingLayoutHelper
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void LoadFieldingHelper(DisplayObjectContainer target, string path)
        {
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void LoadFieldingHelper(DisplayObjectContainer target, BitmapData bitmapData, bool autoDisposeBitmapData)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public FieldingLayoutHelper()
        {
        }
    }
}
