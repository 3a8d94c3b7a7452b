/*
 * Layout helpers for filling the stage with optional per-side padding, flipping an object in place
 * along a ScaleAxis, and aligning a text field with an icon, with or without explicit bounds. All
 * method bodies are empty.
 */
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Geom;
using Ixtarex.Engine.UI.Flash.Text;
using System.Runtime.CompilerServices;

namespace UserInterface.Utilities
{
    public class PositionUtilities
    {
        /// <summary>
        /// All four paddings default to 0, so SetFullScreen(target, stage) passes 0 for every side
        /// and resolves here, since the bool overload has no default.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetFullScreen(DisplayObject target, Stage stage, float paddingTop = 0f,
            float paddingBottom = 0f, float paddingLeft = 0f, float paddingRight = 0f)
        {
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetFullScreen(DisplayObject target, Stage stage, bool setFullScreenPadding)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void FlipInPosition(DisplayObject target, ScaleAxis axis = ScaleAxis.ScaleX)
        {
        }
        
        /// <summary>
        /// A call with just tf and icon resolves here, because the overload below needs a Rectangle
        /// third argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AlignTextWithIcon(
            Textfield tf, DisplayObject icon, float padding = 0, bool iconCentered = false, float origin = 0)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AlignTextWithIcon(
            Textfield tf, DisplayObject icon, Rectangle bounds, float padding = 0, bool iconCentered = false, float origin = 0)
        {
        }
    }
}
