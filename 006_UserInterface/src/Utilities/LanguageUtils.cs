/*
 * Static class with only an empty static constructor, which runs at most once, before the class is
 * first used.
 */
using Ixtarex.Aspects;
using Ixtarex.Engine;
using Ixtarex.Engine.UI.Flash;
using Ixtarex.Util.Content;
using System.Runtime.CompilerServices;

namespace UserInterface.Utilities
{
    public static class LanguageUtils
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        static LanguageUtils() {
            
        }
    }
}
