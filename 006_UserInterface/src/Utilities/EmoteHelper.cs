/*
 * Emote loading into a container: the public overload takes a path, and the private one takes
 * BitmapData plus a flag about disposing it. Both bodies are empty.
 */
using System.Runtime.CompilerServices;
using Ixtarex.Aspects;
using Ixtarex.Devtools;
using Ixtarex.Engine;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Util.Content;

namespace UserInterface.Utilities
{
    public class EmoteHelper
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void LoadEmote(DisplayObjectContainer target, string path)
        {
        }
        
        /// <summary>
        /// Private, so this BitmapData overload can be reached only from inside the class.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void LoadEmote(DisplayObjectContainer target, BitmapData bitmapData, bool autoDisposeBitmapData)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public EmoteHelper()
        {
        }
    }
}
