/*
 * Static helpers for moving display objects against the right and bottom screen edges, stretching
 * them to reach those edges and spreading a list across the width. Each edge helper takes an
 * offset or padding that defaults to 0. Every body is empty, so calls leave targets unchanged.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Ixtarex.Devtools;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Geom;

namespace UserInterface.Utilities
{
    public static class AlignUtils
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void MoveToScreenRight(DisplayObject target, float offset = 0f)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void MoveToScreenBottom(DisplayObject target, float offset = 0f)
        {
            
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void StretchToScreenRight(DisplayObject target, float padding = 0f)
        {
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void StretchToScreenBottom(DisplayObject target, float padding = 0f)
        {
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void DistributeWidth(List<DisplayObject> objects)
        {
        }
    }
}
