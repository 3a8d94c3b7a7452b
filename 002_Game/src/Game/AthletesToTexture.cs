/*
 * Declares one private static helper that takes bitmap data, a number text field and a matrix for
 * drawing a shirt.
 */
using Ixtarex.Util;
using Ixtarex.Engine;

using System.Runtime.CompilerServices;

namespace Game
{
    public class AthletesToTexture
    {
        [VisitableMethod(Token = 33350, Level = 8)]
        private static void DrawTShirtInBitmap(Ixtarex.Engine.UI.Flash.Display.BitmapData bitmapData, Ixtarex.Engine.UI.Flash.Text.Textfield number, Ixtarex.Engine.UI.Flash.Geom.Matrix matrix)
        {
        }
    }
}
