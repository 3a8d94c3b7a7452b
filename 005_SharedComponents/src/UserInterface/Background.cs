/*
 * A MovieClip-based display element that offers Resize(width, height, scale type) and takes part
 * in the IFastAccess token scheme through an explicit SetFastValue.
 */
using System.Runtime.CompilerServices;
using Ixtarex.Aspects;
using Ixtarex.Engine.Math;
using Ixtarex.Engine.UI.Flash;
using Ixtarex.Engine.UI.Flash.Display;

namespace SharedComponents.UserInterface
{
    public class Background : MovieClip, IFastAccess
    {
        /// <summary>
        /// Static, so one FastTokenKey-to-int map is shared by every Background instance rather
        /// than held per object.
        /// </summary>
        private static System.Collections.Generic.Dictionary<FastTokenKey, int> __FastAccessMap;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Background()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Resize(float width, float height, BackgroundScaleType scaleType)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void IFastAccess.SetFastValue(int token, int level, object value)
        {
        }
    }
}
