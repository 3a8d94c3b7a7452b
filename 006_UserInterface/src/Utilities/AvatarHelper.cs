/*
 * Avatar placement helpers keyed by a BIG or SMALL size. One public method places given BitmapData
 * and another loads from a path. A private overload of the path loader adds a flag about disposing
 * the bitmap. All bodies are empty.
 */
using System.Runtime.CompilerServices;
using Ixtarex.Aspects;
using Ixtarex.Devtools;
using Ixtarex.Engine;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Util.Content;

namespace UserInterface.Utilities
{
    public class AvatarHelper
    {
        public enum AvatarSize
        {
            BIG,
            SMALL
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void DisplayAvatar(DisplayObjectContainer target, BitmapData bitmapData, AvatarSize size)
        {
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void LoadAvatar(DisplayObjectContainer target, string path, AvatarSize size)
        {
        }
        
        /// <summary>
        /// Private, so only code inside this class can choose the autoDisposeBitmapData setting.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void LoadAvatar(DisplayObjectContainer target, BitmapData bitmapData, AvatarSize size, bool autoDisposeBitmapData)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public AvatarHelper()
        {
        }
    }
}
